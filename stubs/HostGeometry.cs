// Part of the stand-in for the host CAD program (see Host.cs and README): the host's geometry
// computations on the model's stored points.

using System;

namespace HostStandIn
{
	internal static unsafe class HostGeometry
	{
		private static double[] Sub(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };

		private static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

		private static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

		private static double Length(double[] a) => Math.Sqrt(Dot(a, a));

		/// <summary>
		/// The area of a closed planar polygon (Newell's method).
		/// </summary>
		internal static double PolygonArea(double[][] points)
		{
			double[] sum = { 0, 0, 0 };
			for (int i = 0; i < points.Length; i++)
			{
				double[] c = Cross(points[i], points[(i + 1) % points.Length]);
				sum[0] += c[0];
				sum[1] += c[1];
				sum[2] += c[2];
			}
			return Length(sum) / 2;
		}

		/// <summary>
		/// The arc about center from start to end, counter-clockwise about the normal.
		/// </summary>
		internal static void Arc(double[] start, double[] end, double[] center, double[] normal, AstGeomCircArc3d* arc)
		{
			double[] n = normal, r = Sub(start, center), e = Sub(end, center);
			double ln = Length(n), lr = Length(r);
			double angle = Math.Atan2(Dot(Cross(r, e), n) / ln, Dot(r, e));
			if (angle <= 0)
				angle += 2 * Math.PI;
			arc->kind = AstGeomCurve3d.kCircArc;
			arc->center = new AstGeomPoint3d { x = center[0], y = center[1], z = center[2] };
			arc->normal = new AstGeomVector3d { x = n[0] / ln, y = n[1] / ln, z = n[2] / ln };
			arc->reference = new AstGeomVector3d { x = r[0] / lr, y = r[1] / lr, z = r[2] / lr };
			arc->radius = lr;
			arc->startAngle = 0;
			arc->endAngle = angle;
		}

		/// <summary>
		/// Whether the path a, b, c goes on at b in the same direction, within the tolerance of the
		/// sine of the turn.
		/// </summary>
		internal static bool GoesStraightOn(double[] a, double[] b, double[] c, double tolerance)
		{
			double[] u = Sub(b, a), v = Sub(c, b);
			double lengths = Length(u) * Length(v);
			return lengths > 0 && Length(Cross(u, v)) / lengths <= tolerance && Dot(u, v) > 0;
		}
	}
}
