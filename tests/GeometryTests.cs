/*
 * Tests for the 2D and 3D geometry types (points, vectors, lines and circular arcs), driven
 * through their setters and checked to nine or twelve decimal places. P builds a point through the
 * chaining Set, and the AssertAt overloads compare each coordinate to nine places. Quarter
 * supplies one matrix for the transform checks. Other tests cover default and explicit tolerances,
 * arcs built from three points, a bulge or angles, and distances, closest points and parameters
 * between curves. The last test shows that assigning Native copies a value instead of sharing it.
 */
using System;
using Autodesk.AdvanceSteel.Geometry;
using Xunit;

public class GeometryTests
{
	/// <summary>
	/// Set returns the point itself, which lets the construction fit in one expression.
	/// </summary>
	private static Point2d P(double x, double y) => new Point2d().Set(x, y);

	/// <summary>
	/// Assert.Equal with a precision of 9 compares the values rounded to nine decimal places, not
	/// exactly.
	/// </summary>
	private static void AssertAt(double x, double y, Point2d p)
	{
		Assert.Equal(x, p.X, 9);
		Assert.Equal(y, p.Y, 9);
	}

	private static void AssertAt(double x, double y, Vector2d v)
	{
		Assert.Equal(x, v.X, 9);
		Assert.Equal(y, v.Y, 9);
	}

	private static void AssertAt(double x, double y, double z, Point3d p)
	{
		Assert.Equal(x, p.X, 9);
		Assert.Equal(y, p.Y, 9);
		Assert.Equal(z, p.Z, 9);
	}

	private static void AssertAt(double x, double y, double z, Vector3d v)
	{
		Assert.Equal(x, v.X, 9);
		Assert.Equal(y, v.Y, 9);
		Assert.Equal(z, v.Z, 9);
	}

	// Rotation by 90 degrees, then a shift of 10 along X.
	private static Matrix2d Quarter() => new Matrix2d(0, -1, 10, 1, 0, 0);

	[Fact]
	public void PointsMeasureCompareAndMove()
	{
		Point2d p = P(3, 4);
		// A 3-4-5 triangle puts (3,4) at a distance of exactly 5 from the origin.
		Assert.Equal(5.0, p.DistanceTo(Point2d.kOrigin), 12);
		Assert.True(p == P(3, 4));
		Assert.False(p != P(3, 4));
		// A difference of 0.001 is already enough to make the points unequal under ==.
		Assert.True(p != P(3, 4.001));
		Assert.True(p.IsEqualTo(P(3, 4)));
		AssertAt(4, 6, new Point2d().SetToSum(P(1, 2), new Vector2d(3, 4)));
		// Tracing the matrix on (1,2): x = 0·1 − 1·2 + 10 = 8 and y = 1·1 + 0·2 + 0 = 1.
		AssertAt(8, 1, new Point2d().SetToProduct(Quarter(), P(1, 2)));
		AssertAt(8, 1, P(1, 2).TransformBy(Quarter()));
		AssertAt(0, 1, P(1, 0).RotateBy(Math.PI / 2));
		// Relative to the pivot (1,1), the point (2,1) is (1,0). A quarter turn makes that (0,1),
		// and adding the pivot back gives (1,2).
		AssertAt(1, 2, P(2, 1).RotateBy(Math.PI / 2, P(1, 1)));
		AssertAt(4, 6, P(2, 3).ScaleBy(2));
		// (2,3) minus the pivot (1,1) is (1,2); doubled that is (2,4), and adding the pivot back
		// gives (3,5).
		AssertAt(3, 5, P(2, 3).ScaleBy(2, P(1, 1)));
		AssertAt(0, 0, Point2d.kOrigin);
	}

	[Fact]
	public void EqualityFollowsTheTolerance()
	{
		Point2d p = P(3, 4);
		// A gap of 0.05 fails the default tolerance but passes once Tol(0.1, 0.1) widens it.
		Assert.False(p.IsEqualTo(P(3.05, 4)));
		Assert.True(p.IsEqualTo(P(3.05, 4), new Tol(0.1, 0.1)));
		Assert.False(new Vector2d(1, 0).IsEqualTo(new Vector2d(1.05, 0)));
		Assert.True(new Vector2d(1, 0).IsEqualTo(new Vector2d(1.05, 0), new Tol(0.1, 0.1)));
		Assert.True(new Vector2d(1, 0.01).IsParallelTo(new Vector2d(1, 0), new Tol(0.1, 0.1)));
		// The comparison operators accept a null operand and compare without throwing.
		Point2d a = null;
		Assert.True(a == null);
		Assert.True(p != null);
	}

	[Fact]
	public void VectorsComputeTheirAlgebra()
	{
		// kIdentity holds the zero vector (0,0), not a unit vector.
		AssertAt(0, 0, Vector2d.kIdentity);
		AssertAt(1, 0, Vector2d.kXAxis);
		AssertAt(0, 1, Vector2d.kYAxis);
		Vector2d v = new Vector2d().Set(3, 4);
		Assert.Equal(5.0, v.GetLength(), 12);
		Assert.Equal(25.0, v.GetLengthSqrd(), 12);
		// 3·1 + 4·2 = 11.
		Assert.Equal(11.0, v.DotProduct(new Vector2d(1, 2)), 12);
		AssertAt(4, 6, new Vector2d().SetToSum(new Vector2d(1, 2), new Vector2d(3, 4)));
		AssertAt(6, 8, new Vector2d().SetToProduct(v, 2));
		// The matrix turns a vector without shifting it.
		AssertAt(-4, 3, new Vector2d().SetToProduct(Quarter(), v));
		// (3,4) becomes (0·3 − 1·4, 1·3 + 0·4) = (−4,3); the 10 in the matrix does not enter the
		// vector result.
		AssertAt(-4, 3, new Vector2d(3, 4).TransformBy(Quarter()));
		AssertAt(-3, -4, new Vector2d(3, 4).Negate());
		// Mirroring about the X axis keeps X and flips the sign of Y.
		AssertAt(3, -4, new Vector2d(3, 4).Mirror(Vector2d.kXAxis));
		AssertAt(-4, 3, new Vector2d(3, 4).RotateBy(Math.PI / 2));
		AssertAt(0.6, 0.8, new Vector2d(3, 4).Normalize());
		AssertAt(0.6, 0.8, v.GetNormal());
		// GetNormal left v at (3,4), as this check shows.
		AssertAt(3, 4, v);
		// GetAngle measures counterclockwise from the X axis, so straight down is 3π/2.
		Assert.Equal(3 * Math.PI / 2, new Vector2d(0, -2).GetAngle(), 12);
		// GetAngleTo gives π/2 for the same downward direction that GetAngle placed at 3π/2.
		Assert.Equal(Math.PI / 2, Vector2d.kXAxis.GetAngleTo(new Vector2d(0, -1)), 12);
		Assert.True(new Vector2d(0.6, 0.8).IsUnitLength());
		Assert.False(v.IsUnitLength());
		Assert.True(new Vector2d(3, 4) == v);
		Assert.True(new Vector2d(3, 5) != v);
		// 3·(−8) + 4·6 = 0, so the dot product vanishes.
		Assert.True(v.IsPerpendicularTo(new Vector2d(-8, 6)));
		Assert.False(v.IsPerpendicularTo(new Vector2d(1, 0)));
	}

	[Fact]
	public void OppositeVectorsAreParallelButNotCodirectional()
	{
		Vector2d v = new Vector2d(1, 2);
		// (−2,−4) is −2 times (1,2): the line is the same, but the sense is opposite.
		Assert.True(v.IsParallelTo(new Vector2d(-2, -4)));
		Assert.False(v.IsCodirectionalTo(new Vector2d(-2, -4)));
		Assert.True(v.IsCodirectionalTo(new Vector2d(2, 4)));
		// Moving 0.1 off the multiple (2,4) is beyond the default parallel tolerance.
		Assert.False(v.IsParallelTo(new Vector2d(2, 4.1)));
	}

	[Fact]
	public void AZeroVectorIsZeroLengthAndStaysZeroWhenNormalized()
	{
		Vector2d zero = new Vector2d();
		Assert.True(zero.IsZeroLength());
		// 1e-3 is above the zero-length tolerance.
		Assert.False(new Vector2d(1e-3, 0).IsZeroLength());
		AssertAt(0, 0, zero.Normalize());
		// The zero vector counts as neither parallel nor perpendicular to the X axis.
		Assert.False(zero.IsParallelTo(Vector2d.kXAxis));
		Assert.False(zero.IsPerpendicularTo(Vector2d.kXAxis));
	}

	[Fact]
	public void LinesThroughTwoPointsOrAPointAndADirection()
	{
		Line2d line = new Line2d().Set(P(0, 0), P(2, 2));
		AssertAt(0, 0, line.PointOnLine);
		// The direction is stored normalized: (2,2) over its length 2√2 gives (√0.5, √0.5).
		AssertAt(Math.Sqrt(0.5), Math.Sqrt(0.5), line.Direction);
		// This line passes through (1,1) with the opposite sense and is still colinear. The next
		// two lines, one offset and one turned, are not.
		Assert.True(line.IsColinearTo(new Line2d().Set(P(1, 1), new Vector2d(-1, -1)), Tol.globalTol));
		Assert.False(line.IsColinearTo(new Line2d().Set(P(0, 1), new Vector2d(1, 1)), Tol.globalTol));
		Assert.False(line.IsColinearTo(new Line2d().Set(P(0, 0), new Vector2d(1, 2)), Tol.globalTol));
	}

	[Fact]
	public void ArcsFromEachSetOverload()
	{
		// All three points lie on the unit circle about the origin, passing counterclockwise
		// through (0,1).
		CircArc2d arc = new CircArc2d().Set(P(1, 0), P(0, 1), P(-1, 0));
		AssertAt(0, 0, arc.Center);
		Assert.Equal(1.0, arc.Radius, 12);
		Assert.Equal(0.0, arc.StartAngle, 12);
		Assert.Equal(Math.PI, arc.EndAngle, 12);
		Assert.Equal(Math.PI, arc.IncludedAngle, 12);
		Assert.False(arc.IsClockWise);
		AssertAt(1, 0, arc.StartVector);
		Assert.Equal(CircArc2d.ArcType.SimpleArc, arc.Type);
		arc.Radius = 2;
		Assert.Equal(2.0, arc.Radius, 12);

		// A bulge of 1 is the height of a half circle over its chord, and tan(pi / 4).
		CircArc2d byHeight = new CircArc2d().Set(P(1, 0), P(-1, 0), 1.0);
		AssertAt(0, 0, byHeight.Center);
		Assert.Equal(Math.PI, byHeight.IncludedAngle, 12);
		// The bulge is tan of a quarter of the included angle, so tan(π/8) gives a quarter arc of
		// π/2.
		CircArc2d quarter = new CircArc2d().Set(P(1, 0), P(0, 1), Math.Tan(Math.PI / 8), false);
		AssertAt(0, 0, quarter.Center);
		Assert.Equal(1.0, quarter.Radius, 12);
		Assert.Equal(Math.PI / 2, quarter.IncludedAngle, 12);

		CircArc2d byAngles = new CircArc2d().Set(P(0, 0), 2, 0, Math.PI / 2);
		Assert.Equal(Math.PI / 2, byAngles.EndAngle, 12);
		// Without a reference vector the start angle counts from the X axis, and StartVector is
		// unit length whatever the radius.
		AssertAt(1, 0, byAngles.StartVector);
		CircArc2d fromY = new CircArc2d().Set(P(0, 0), 2, 0, Math.PI / 2, Vector2d.kYAxis);
		// With the Y axis as reference, angle 0 points along (0,1).
		AssertAt(0, 1, fromY.StartVector);
		Assert.False(fromY.IsClockWise);
		CircArc2d clockWise = new CircArc2d().Set(P(0, 0), 2, Math.PI / 2, Math.PI, Vector2d.kXAxis, true);
		Assert.True(clockWise.IsClockWise);
		// Clockwise from the X axis, a start angle of π/2 points to (0,−1).
		AssertAt(0, -1, clockWise.StartVector);
	}

	[Fact]
	public void ClockWiseArcsRunTheOtherWay()
	{
		// From (1,0) through (0,-1) to (-1,0) is clockwise, and so is a negative bulge.
		CircArc2d arc = new CircArc2d().Set(P(1, 0), P(0, -1), P(-1, 0));
		Assert.True(arc.IsClockWise);
		Assert.Equal(Math.PI, arc.IncludedAngle, 12);
		CircArc2d bulged = new CircArc2d().Set(P(1, 0), P(-1, 0), -1.0);
		Assert.True(bulged.IsClockWise);
		// Bulge −1 is the lower half of the unit circle about the origin. Its nearest point to
		// (0,−3) is (0,−1), 2 away.
		Assert.Equal(2.0, bulged.DistanceTo(P(0, -3)), 9);
		// The arc is the lower half, so (0,1) is nearest its ends (±1,0), at √2.
		Assert.Equal(Math.Sqrt(2), arc.DistanceTo(P(0, 1)), 9);
	}

	[Fact]
	public void FullCircleAndBadArc()
	{
		// An included angle of 2π makes a full circle.
		Assert.Equal(CircArc2d.ArcType.FullCircle, new CircArc2d().Set(P(0, 0), 1, 0, 2 * Math.PI).Type);
		// Three colinear points fit no circle; a zero radius and an unset arc are bad arcs too.
		Assert.Equal(CircArc2d.ArcType.BadArc, new CircArc2d().Set(P(0, 0), P(1, 1), P(2, 2)).Type);
		Assert.Equal(CircArc2d.ArcType.BadArc, new CircArc2d().Set(P(0, 0), 0, 0, 1).Type);
		Assert.Equal(CircArc2d.ArcType.BadArc, new CircArc2d().Type);
	}

	[Fact]
	public void CurveDistancesClosestPointsAndParameters()
	{
		Line2d axis = new Line2d().Set(P(0, 0), P(1, 0));
		// The upper half of the circle of radius 1 about (0,3): its ends are nearest to the X axis.
		CircArc2d upper = new CircArc2d().Set(P(0, 3), 1, 0, Math.PI);
		// The ends (±1,3) of the upper half lie 3 from the axis.
		Assert.Equal(3.0, axis.DistanceTo(upper), 9);
		Assert.Equal(3.0, upper.DistanceTo(axis, Tol.globalTol), 9);
		// The line y = 3 passes through both ends, so the distance is 0.
		Assert.Equal(0.0, new Line2d().Set(P(0, 3), P(1, 3)).DistanceTo(upper), 9);
		CircArc2d lower = new CircArc2d().Set(P(0, 3), 1, Math.PI, 2 * Math.PI);
		Point2d onAxis = axis.GetClosestPointTo(lower, out Point2d onArc);
		AssertAt(0, 0, onAxis);
		// The lowest point of the lower half is (0,2), straight above (0,0) on the axis.
		AssertAt(0, 2, onArc);
		Point2d onCircle = new CircArc2d().Set(P(0, 0), 1, 0, 2 * Math.PI).GetClosestPointTo(new CircArc2d().Set(P(5, 0), 1, 0, 2 * Math.PI), out Point2d onOther, Tol.globalTol);
		AssertAt(1, 0, onCircle);
		// The circles of radius 1 about (0,0) and (5,0) come nearest at (1,0) and (4,0).
		AssertAt(4, 0, onOther);
		Assert.Equal(2.0, axis.DistanceTo(new Line2d().Set(P(5, 2), Vector2d.kXAxis)), 9);
		// A parallel line at y = 2 lies 2 away, while a slanted one crosses the axis, giving 0.
		Assert.Equal(0.0, axis.DistanceTo(new Line2d().Set(P(5, 2), new Vector2d(1, 1))), 9);
		// Short directions still cross.
		Assert.Equal(0.0, new Line2d().Set(P(0, 0), new Vector2d(1e-6, 0)).DistanceTo(new Line2d().Set(P(5, 3), new Vector2d(0, 1e-6))), 9);
		// The top of the upper arc is (0,4), 1 below (0,5).
		Assert.Equal(1.0, upper.DistanceTo(P(0, 5)), 9);
		Assert.Equal(7.0, axis.DistanceTo(P(3, 7), Tol.globalTol), 9);
		// On a line from the origin along X, the parameter of (3,7) is its distance along that
		// line, 3.
		Assert.Equal(3.0, axis.GetParamOf(P(3, 7)), 9);
		// On an arc the parameter is the angle, and (0,4) sits at π/2 about (0,3).
		Assert.Equal(Math.PI / 2, upper.GetParamOf(P(0, 4), Tol.globalTol), 9);
	}

	[Fact]
	public void Lines3dThroughTwoPointsOrAPointAndADirection()
	{
		Line3d line = new Line3d().Set(new Point3d(1, 2, 3), new Point3d(1, 2, 7));
		AssertAt(1, 2, 3, line.PointOnLine);
		AssertAt(0, 0, 1, line.Direction);
		line.Set(new Point3d(0, 0, 0), new Vector3d(3, 0, 4));
		// (3,0,4) has length 5, so the direction becomes (0.6, 0, 0.8).
		AssertAt(0.6, 0, 0.8, line.Direction);
	}

	[Fact]
	public void Arcs3dFromCentreNormalAndRadius()
	{
		// The normal (0,0,2) is stored normalized. With no angles given, the arc is a full circle.
		CircArc3d arc = new CircArc3d().Set(new Point3d(1, 1, 1), new Vector3d(0, 0, 2), 3);
		AssertAt(1, 1, 1, arc.Center);
		Assert.Equal(3.0, arc.Radius, 12);
		AssertAt(0, 0, 1, arc.Normal);
		Assert.Equal(2 * Math.PI, arc.IncludedAngle, 12);
		Assert.Equal(CircArc3d.ArcType.FullCircle, arc.Type);
		// A start vector out of the plane is projected into it.
		arc.StartVector = new Vector3d(0, 2, 5);
		// Dropping the Z part leaves (0,2,0), which normalizes to (0,1,0).
		AssertAt(0, 1, 0, arc.StartVector);
		arc.Radius = 4;
		Assert.Equal(4.0, arc.Radius, 12);
		// A zero normal defines no plane, so the arc is bad.
		Assert.Equal(CircArc3d.ArcType.BadArc, new CircArc3d().Set(new Point3d(0, 0, 0), new Vector3d(0, 0, 0), 3).Type);
	}

	[Fact]
	public unsafe void NativeSettersCopyTheValue()
	{
		Point2d p = P(1, 2);
		Point2d copy = new Point2d();
		copy.Native = p.Native;
		p.Set(5, 5);
		AssertAt(1, 2, copy);
		Vector2d v = new Vector2d();
		v.Native = new Vector2d(3, 4).Native;
		AssertAt(3, 4, v);
		Line2d line = new Line2d();
		line.Native = new Line2d().Set(P(0, 1), P(1, 1)).Native;
		AssertAt(0, 1, line.PointOnLine);
		CircArc2d arc = new CircArc2d();
		arc.Native = new CircArc2d().Set(P(1, 0), P(0, 1), P(-1, 0)).Native;
		Assert.Equal(Math.PI, arc.IncludedAngle, 12);
		Curve2d curve = new CircArc2d();
		curve.Native = ((Curve2d)arc).Native;
		Assert.Equal(1.0, ((CircArc2d)curve).Radius, 12);
		Line3d line3d = new Line3d();
		line3d.Native = new Line3d().Set(new Point3d(1, 2, 3), new Vector3d(0, 1, 0)).Native;
		AssertAt(1, 2, 3, line3d.PointOnLine);
		CircArc3d arc3d = new CircArc3d();
		arc3d.Native = new CircArc3d().Set(new Point3d(0, 0, 0), new Vector3d(1, 0, 0), 2).Native;
		AssertAt(1, 0, 0, arc3d.Normal);
		Curve3d curve3d = new Line3d();
		curve3d.Native = ((Curve3d)line3d).Native;
		AssertAt(1, 2, 3, ((Line3d)curve3d).PointOnLine);
	}
}
