using System.Runtime.InteropServices;

// The geometry kernel's native value types. Each wrapper class in Autodesk.AdvanceSteel.Geometry
// owns one of these blocks; Module1 computes on them.

[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct AstGeomPoint2d
{
	public double x;
	public double y;
}

/// <summary>
/// 24 bytes, as part 004's own copy of this struct declares.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct AstGeomVector2d
{
	public double x;
	public double y;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct AstGeomPoint3d
{
	public double x;
	public double y;
	public double z;
}

/// <summary>
/// 32 bytes, as part 004's own copy of this struct declares.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct AstGeomVector3d
{
	public double x;
	public double y;
	public double z;
}

/// <summary>
/// An affine 2D transform: x' = m00 x + m01 y + m02, y' = m10 x + m11 y + m12.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct AstGeomMatrix2d
{
	public double m00, m01, m02;
	public double m10, m11, m12;
}

/// <summary>
/// equalPoint bounds the distance of two equal points, equalVector the difference of two equal
/// vectors (and the sine of the angle between two parallel ones).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct AstGeomTol
{
	public double equalPoint;
	public double equalVector;
}

/// <summary>
/// The common head of every 2D curve block. All 2D curve blocks have the same size, so one block
/// can be copied into another whatever its kind.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = Size)]
public struct AstGeomCurve2d
{
	public const int Size = 96;
	public const int kLine = 0;
	public const int kCircArc = 2;

	public int kind;
}

[StructLayout(LayoutKind.Sequential, Size = AstGeomCurve2d.Size)]
public struct AstGeomLine2d
{
	public int kind;
	public AstGeomPoint2d point;
	/// <summary>
	/// Not normalized: a line through two points has the second one at parameter 1.
	/// </summary>
	public AstGeomVector2d direction;
}

/// <summary>
/// Angles are measured from the reference vector, counter-clockwise, or clockwise when clockWise
/// is set; startAngle &lt;= endAngle &lt;= startAngle + 2 pi.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = AstGeomCurve2d.Size)]
public struct AstGeomCircArc2d
{
	public int kind;
	public AstGeomPoint2d center;
	public double radius;
	public double startAngle;
	public double endAngle;
	public AstGeomVector2d reference;
	public bool clockWise;

	public enum arcType
	{
		FullCircle,
		SimpleArc,
		BadArc
	}
}

[StructLayout(LayoutKind.Sequential, Size = Size)]
public struct AstGeomCurve3d
{
	public const int Size = 128;
	public const int kLine = 0;
	public const int kCircArc = 2;

	public int kind;
}

[StructLayout(LayoutKind.Sequential, Size = AstGeomCurve3d.Size)]
public struct AstGeomLine3d
{
	public int kind;
	public AstGeomPoint3d point;
	public AstGeomVector3d direction;
}

/// <summary>
/// Angles are measured counter-clockwise about the unit normal from the unit reference vector,
/// which lies in the arc's plane.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = AstGeomCurve3d.Size)]
public struct AstGeomCircArc3d
{
	public int kind;
	public AstGeomPoint3d center;
	public AstGeomVector3d normal;
	public AstGeomVector3d reference;
	public double radius;
	public double startAngle;
	public double endAngle;

	public enum arcType
	{
		FullCircle,
		SimpleArc,
		BadArc
	}
}

/// <summary>
/// vertices points to count points; the block and the points are freed together.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct AstGeomPolyline3d
{
	public int count;
	public AstGeomPoint3d* vertices;
}
