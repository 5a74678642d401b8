namespace Autodesk.AdvanceSteel.Geometry
{
	// Types that the parts name in signatures only; nothing here computes with them.

	public class Matrix3d
	{
	}

	public class Plane
	{
	}

	public class Extents
	{
	}

	public class LineSeg3d
	{
	}
}
