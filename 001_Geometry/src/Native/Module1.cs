using System;

/// <summary>
/// The geometry kernel's entry points, under the short names that the wrappers call.
/// </summary>
internal static unsafe partial class Module1
{
	// ---- NativeBlock ----

	internal static void jo(NativeBlock* block)
	{
		byte* bytes = (byte*)block;
		for (int i = 0; i < 32; i++)
		{
			bytes[i] = 0;
		}
	}

	// ---- Point2d ----

	internal static void aby(AstGeomPoint2d* p, double x, double y)
	{
		p->x = x;
		p->y = y;
	}

	internal static bool abz(AstGeomPoint2d* p, AstGeomPoint2d* q, AstGeomTol tol)
	{
		return GeomMath.Distance(*p, *q) <= tol.equalPoint;
	}

	internal static double aca(AstGeomPoint2d* p, AstGeomPoint2d* q)
	{
		return GeomMath.Distance(*p, *q);
	}

	internal static bool acc(AstGeomPoint2d* p, AstGeomPoint2d* q)
	{
		return !acd(p, q);
	}

	internal static bool acd(AstGeomPoint2d* p, AstGeomPoint2d* q)
	{
		return abz(p, q, GeomMath.DefaultTol);
	}

	internal static void aci(AstGeomPoint2d* p, double scaleFactor, AstGeomPoint2d* about)
	{
		p->x = about->x + scaleFactor * (p->x - about->x);
		p->y = about->y + scaleFactor * (p->y - about->y);
	}

	internal static void acj(AstGeomPoint2d* p, double angle, AstGeomPoint2d* about)
	{
		double c = Math.Cos(angle), s = Math.Sin(angle);
		double dx = p->x - about->x, dy = p->y - about->y;
		p->x = about->x + c * dx - s * dy;
		p->y = about->y + s * dx + c * dy;
	}

	internal static void ack(AstGeomPoint2d* p, AstGeomMatrix2d* mat)
	{
		acl(p, mat, p);
	}

	internal static void acl(AstGeomPoint2d* result, AstGeomMatrix2d* mat, AstGeomPoint2d* p)
	{
		double x = mat->m00 * p->x + mat->m01 * p->y + mat->m02;
		double y = mat->m10 * p->x + mat->m11 * p->y + mat->m12;
		result->x = x;
		result->y = y;
	}

	internal static void acm(AstGeomPoint2d* result, AstGeomPoint2d* p, AstGeomVector2d* v)
	{
		result->x = p->x + v->x;
		result->y = p->y + v->y;
	}

	internal static void uq(AstGeomPoint2d* target, AstGeomPoint2d* source)
	{
		*target = *source;
	}

	// ---- Vector2d ----

	internal static void adx(AstGeomVector2d* v, double x, double y)
	{
		v->x = x;
		v->y = y;
	}

	internal static double ady(AstGeomVector2d* v, AstGeomVector2d* w)
	{
		return v->x * w->x + v->y * w->y;
	}

	/// <summary>
	/// Perpendicular: the cosine of the angle between them is zero within the vector tolerance.
	/// </summary>
	internal static bool adz(AstGeomVector2d* v, AstGeomVector2d* w, AstGeomTol tol)
	{
		double len = aef(v) * aef(w);
		return len > 0.0 && Math.Abs(ady(v, w)) / len <= tol.equalVector;
	}

	internal static bool aea(AstGeomVector2d* v, AstGeomVector2d* w, AstGeomTol tol)
	{
		return aeb(v, w, tol) && ady(v, w) > 0.0;
	}

	/// <summary>
	/// Parallel, in the same or the opposite sense: the sine of the angle between them is zero
	/// within the vector tolerance. A zero vector is parallel to nothing.
	/// </summary>
	internal static bool aeb(AstGeomVector2d* v, AstGeomVector2d* w, AstGeomTol tol)
	{
		double len = aef(v) * aef(w);
		return len > 0.0 && Math.Abs(GeomMath.Cross(v->x, v->y, w->x, w->y)) / len <= tol.equalVector;
	}

	internal static bool aec(AstGeomVector2d* v, AstGeomTol tol)
	{
		return aef(v) <= tol.equalVector;
	}

	internal static bool aed(AstGeomVector2d* v, AstGeomTol tol)
	{
		return Math.Abs(aef(v) - 1.0) <= tol.equalVector;
	}

	internal static double aee(AstGeomVector2d* v)
	{
		return v->x * v->x + v->y * v->y;
	}

	internal static double aef(AstGeomVector2d* v)
	{
		return Math.Sqrt(aee(v));
	}

	/// <summary>
	/// A vector of zero length within the tolerance is left as it is.
	/// </summary>
	internal static void aeg(AstGeomVector2d* v, AstGeomTol tol)
	{
		double len = aef(v);
		if (len > tol.equalVector)
		{
			v->x /= len;
			v->y /= len;
		}
	}

	/// <summary>
	/// The angle between the two vectors, in [0, pi]; the wrapper passes the same two flags on
	/// every call.
	/// </summary>
	internal static double aei(AstGeomVector2d* v, AstGeomVector2d* w, bool flag1, bool flag2)
	{
		return Math.Abs(Math.Atan2(GeomMath.Cross(v->x, v->y, w->x, w->y), ady(v, w)));
	}

	/// <summary>
	/// The angle from the X axis, counter-clockwise, in [0, 2 pi).
	/// </summary>
	internal static double aej(AstGeomVector2d* v)
	{
		return GeomMath.Wrap(Math.Atan2(v->y, v->x));
	}

	internal static void ael(AstGeomVector2d* v)
	{
		v->x = -v->x;
		v->y = -v->y;
	}

	internal static void aem(AstGeomVector2d* result, AstGeomVector2d* v, AstGeomVector2d* w)
	{
		result->x = v->x + w->x;
		result->y = v->y + w->y;
	}

	internal static void aen(AstGeomVector2d* result, AstGeomVector2d* v, double scale)
	{
		result->x = v->x * scale;
		result->y = v->y * scale;
	}

	/// <summary>
	/// mat * v: a vector takes the matrix's linear part, not its translation.
	/// </summary>
	internal static void aen(AstGeomVector2d* result, AstGeomMatrix2d* mat, AstGeomVector2d* v)
	{
		double x = mat->m00 * v->x + mat->m01 * v->y;
		double y = mat->m10 * v->x + mat->m11 * v->y;
		result->x = x;
		result->y = y;
	}

	internal static bool aeo(AstGeomVector2d* v, AstGeomVector2d* w, AstGeomTol tol)
	{
		double dx = v->x - w->x, dy = v->y - w->y;
		return Math.Sqrt(dx * dx + dy * dy) <= tol.equalVector;
	}

	/// <summary>
	/// Reflects v in the line along the direction line; a zero direction leaves v as it is.
	/// </summary>
	internal static void aep(AstGeomVector2d* v, AstGeomVector2d* line)
	{
		double lenSq = aee(line);
		if (lenSq == 0.0)
		{
			return;
		}
		double k = 2.0 * ady(v, line) / lenSq;
		v->x = k * line->x - v->x;
		v->y = k * line->y - v->y;
	}

	internal static void aeq(AstGeomVector2d* v, double angle)
	{
		double c = Math.Cos(angle), s = Math.Sin(angle);
		double x = c * v->x - s * v->y;
		v->y = s * v->x + c * v->y;
		v->x = x;
	}

	internal static void aer(AstGeomVector2d* v, AstGeomMatrix2d* mat)
	{
		aen(v, mat, v);
	}

	internal static bool aet(AstGeomVector2d* v, AstGeomVector2d* w)
	{
		return !aeu(v, w);
	}

	internal static bool aeu(AstGeomVector2d* v, AstGeomVector2d* w)
	{
		return aeo(v, w, GeomMath.DefaultTol);
	}

	internal static void up(AstGeomVector2d* target, AstGeomVector2d* source)
	{
		*target = *source;
	}

	// ---- Curve2d, Line2d ----

	internal static void sd(AstGeomCurve2d* target, AstGeomCurve2d* source)
	{
		Buffer.MemoryCopy(source, target, AstGeomCurve2d.Size, AstGeomCurve2d.Size);
	}

	internal static void xs(AstGeomLine2d* target, AstGeomLine2d* source)
	{
		sd((AstGeomCurve2d*)target, (AstGeomCurve2d*)source);
	}

	internal static void xu(AstGeomLine2d* line, AstGeomPoint2d* p1, AstGeomPoint2d* p2)
	{
		AstGeomVector2d dir = new AstGeomVector2d { x = p2->x - p1->x, y = p2->y - p1->y };
		xu(line, p1, &dir);
	}

	internal static void xu(AstGeomLine2d* line, AstGeomPoint2d* p, AstGeomVector2d* dir)
	{
		line->kind = AstGeomCurve2d.kLine;
		line->point = *p;
		line->direction = *dir;
	}

	internal static AstGeomPoint2d* xr(AstGeomLine2d* line)
	{
		return GeomMath.NewPoint(line->point.x, line->point.y);
	}

	/// <summary>
	/// The unit direction.
	/// </summary>
	internal static AstGeomVector2d* xq(AstGeomLine2d* line)
	{
		AstGeomVector2d* v = GeomMath.NewVector(line->direction.x, line->direction.y);
		aeg(v, GeomMath.DefaultTol);
		return v;
	}

	/// <summary>
	/// Colinear: parallel, and the other line's point lies on this line.
	/// </summary>
	internal static bool xt(AstGeomLine2d* line, AstGeomLine2d* other, AstGeomTol tol)
	{
		if (!aeb(&line->direction, &other->direction, tol))
		{
			return false;
		}
		AstGeomPoint2d foot = GeomMath.ClosestPointOn((AstGeomCurve2d*)line, other->point);
		return GeomMath.Distance(foot, other->point) <= tol.equalPoint;
	}

	// ---- CircArc2d ----

	internal static void pw(AstGeomCircArc2d* target, AstGeomCircArc2d* source)
	{
		sd((AstGeomCurve2d*)target, (AstGeomCurve2d*)source);
	}

	/// <summary>
	/// The arc from start to end whose bulge is the height of the arc over its chord when the flag
	/// is set, and the tangent of a quarter of the included angle when it is not. A positive bulge
	/// gives a counter-clockwise arc, a negative one a clockwise arc, and zero a bad arc.
	/// </summary>
	internal static void px(AstGeomCircArc2d* arc, AstGeomPoint2d* start, AstGeomPoint2d* end, double bulge, bool bulgeFlag)
	{
		double half = GeomMath.Distance(*start, *end) / 2.0;
		double height = bulgeFlag ? bulge : bulge * half;
		if (half == 0.0 || height == 0.0)
		{
			GeomMath.SetBadArc(arc);
			return;
		}
		bool clockWise = height < 0.0;
		height = Math.Abs(height);
		double radius = (half * half + height * height) / (2.0 * height);
		// The unit normal to the chord on the side of the centre of a counter-clockwise arc.
		double nx = -(end->y - start->y) / (2.0 * half), ny = (end->x - start->x) / (2.0 * half);
		double side = clockWise ? -(radius - height) : radius - height;
		double cx = (start->x + end->x) / 2.0 + side * nx, cy = (start->y + end->y) / 2.0 + side * ny;
		GeomMath.SetArcThrough(arc, cx, cy, *start, *end, clockWise);
	}

	/// <summary>
	/// The arc from start through onArc to end; three points on one line give a bad arc.
	/// </summary>
	internal static void px(AstGeomCircArc2d* arc, AstGeomPoint2d* start, AstGeomPoint2d* onArc, AstGeomPoint2d* end)
	{
		double ax = onArc->x - start->x, ay = onArc->y - start->y;
		double bx = end->x - start->x, by = end->y - start->y;
		double den = 2.0 * GeomMath.Cross(ax, ay, bx, by);
		if (Math.Abs(den) <= GeomMath.DefaultTol.equalPoint * (Math.Abs(ax) + Math.Abs(ay) + Math.Abs(bx) + Math.Abs(by)))
		{
			GeomMath.SetBadArc(arc);
			return;
		}
		double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by;
		double cx = start->x + (by * a2 - ay * b2) / den;
		double cy = start->y + (ax * b2 - bx * a2) / den;
		GeomMath.SetArcThrough(arc, cx, cy, *start, *end, den < 0.0);
	}

	internal static void px(AstGeomCircArc2d* arc, AstGeomPoint2d* center, double radius, double startAngle, double endAngle, AstGeomVector2d* reference, bool clockWise)
	{
		GeomMath.SetArc(arc, center->x, center->y, radius, startAngle, endAngle, reference->x, reference->y, clockWise);
	}

	internal static AstGeomCircArc2d.arcType py(AstGeomCircArc2d* arc)
	{
		return GeomMath.ArcType(arc);
	}

	internal static double pz(AstGeomCircArc2d* arc)
	{
		return arc->endAngle - arc->startAngle;
	}

	/// <summary>
	/// The unit vector from the centre to the start point.
	/// </summary>
	internal static AstGeomVector2d* qc(AstGeomCircArc2d* arc)
	{
		GeomMath.ArcDir(arc, arc->startAngle, out double dx, out double dy);
		return GeomMath.NewVector(dx, dy);
	}

	internal static bool qg(AstGeomCircArc2d* arc)
	{
		return arc->clockWise;
	}

	internal static double qh(AstGeomCircArc2d* arc)
	{
		return arc->endAngle;
	}

	internal static double qi(AstGeomCircArc2d* arc)
	{
		return arc->startAngle;
	}

	internal static void qj(AstGeomCircArc2d* arc, double radius)
	{
		arc->radius = radius;
	}

	internal static double qk(AstGeomCircArc2d* arc)
	{
		return arc->radius;
	}

	internal static AstGeomPoint2d* ql(AstGeomCircArc2d* arc)
	{
		return GeomMath.NewPoint(arc->center.x, arc->center.y);
	}

	// ---- Curve3d, Line3d ----

	internal static void se(AstGeomCurve3d* target, AstGeomCurve3d* source)
	{
		Buffer.MemoryCopy(source, target, AstGeomCurve3d.Size, AstGeomCurve3d.Size);
	}

	internal static void xy(AstGeomLine3d* target, AstGeomLine3d* source)
	{
		se((AstGeomCurve3d*)target, (AstGeomCurve3d*)source);
	}

	internal static void xz(AstGeomLine3d* line, AstGeomPoint3d* p1, AstGeomPoint3d* p2)
	{
		AstGeomVector3d dir = new AstGeomVector3d { x = p2->x - p1->x, y = p2->y - p1->y, z = p2->z - p1->z };
		xz(line, p1, &dir);
	}

	internal static void xz(AstGeomLine3d* line, AstGeomPoint3d* p, AstGeomVector3d* dir)
	{
		line->kind = AstGeomCurve3d.kLine;
		line->point = *p;
		line->direction = *dir;
	}

	internal static AstGeomPoint3d* xx(AstGeomLine3d* line)
	{
		return GeomMath.NewPoint(line->point.x, line->point.y, line->point.z);
	}

	/// <summary>
	/// The unit direction.
	/// </summary>
	internal static AstGeomVector3d* xw(AstGeomLine3d* line)
	{
		AstGeomVector3d d = line->direction;
		double len = Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		return len > 0.0 ? GeomMath.NewVector(d.x / len, d.y / len, d.z / len) : GeomMath.NewVector(0.0, 0.0, 0.0);
	}

	// ---- CircArc3d ----

	internal static void qn(AstGeomCircArc3d* target, AstGeomCircArc3d* source)
	{
		se((AstGeomCurve3d*)target, (AstGeomCurve3d*)source);
	}

	/// <summary>
	/// The full circle about center in the plane normal to normal, starting along a vector
	/// perpendicular to the normal.
	/// </summary>
	internal static void qo(AstGeomCircArc3d* arc, AstGeomPoint3d* center, AstGeomVector3d* normal, double radius)
	{
		arc->kind = AstGeomCurve3d.kCircArc;
		arc->center = *center;
		arc->radius = radius;
		arc->startAngle = 0.0;
		arc->endAngle = GeomMath.TwoPi;
		double nx = normal->x, ny = normal->y, nz = normal->z;
		double len = Math.Sqrt(nx * nx + ny * ny + nz * nz);
		if (len == 0.0)
		{
			arc->normal = default(AstGeomVector3d);
			arc->reference = default(AstGeomVector3d);
			return;
		}
		arc->normal = new AstGeomVector3d { x = nx / len, y = ny / len, z = nz / len };
		// The X axis, or the Y axis where the normal is nearly along X, made perpendicular.
		AstGeomVector3d axis = Math.Abs(arc->normal.x) < 0.9 ? new AstGeomVector3d { x = 1.0 } : new AstGeomVector3d { y = 1.0 };
		qw(arc, &axis);
	}

	internal static AstGeomCircArc3d.arcType qp(AstGeomCircArc3d* arc)
	{
		double included = qq(arc);
		AstGeomVector3d n = arc->normal;
		if (!(arc->radius > GeomMath.DefaultTol.equalPoint) || !(included > GeomMath.DefaultTol.equalVector) || n.x * n.x + n.y * n.y + n.z * n.z == 0.0)
		{
			return AstGeomCircArc3d.arcType.BadArc;
		}
		return included >= GeomMath.TwoPi - GeomMath.DefaultTol.equalVector ? AstGeomCircArc3d.arcType.FullCircle : AstGeomCircArc3d.arcType.SimpleArc;
	}

	internal static double qq(AstGeomCircArc3d* arc)
	{
		return arc->endAngle - arc->startAngle;
	}

	internal static AstGeomVector3d* qu(AstGeomCircArc3d* arc)
	{
		return GeomMath.NewVector(arc->normal.x, arc->normal.y, arc->normal.z);
	}

	/// <summary>
	/// Makes the given vector, projected into the arc's plane, the direction of the start point;
	/// a vector along the normal is ignored.
	/// </summary>
	internal static void qw(AstGeomCircArc3d* arc, AstGeomVector3d* start)
	{
		AstGeomVector3d n = arc->normal;
		double d = start->x * n.x + start->y * n.y + start->z * n.z;
		double x = start->x - d * n.x, y = start->y - d * n.y, z = start->z - d * n.z;
		double len = Math.Sqrt(x * x + y * y + z * z);
		if (len <= GeomMath.DefaultTol.equalVector)
		{
			return;
		}
		arc->reference = new AstGeomVector3d { x = x / len, y = y / len, z = z / len };
		// Turn the reference back by the start angle, so that the start point lies along the vector.
		double c = Math.Cos(-arc->startAngle), s = Math.Sin(-arc->startAngle);
		AstGeomVector3d r = arc->reference;
		double bx = n.y * r.z - n.z * r.y, by = n.z * r.x - n.x * r.z, bz = n.x * r.y - n.y * r.x;
		arc->reference = new AstGeomVector3d { x = c * r.x + s * bx, y = c * r.y + s * by, z = c * r.z + s * bz };
	}

	/// <summary>
	/// The unit vector from the centre to the start point.
	/// </summary>
	internal static AstGeomVector3d* qx(AstGeomCircArc3d* arc)
	{
		AstGeomVector3d n = arc->normal, r = arc->reference;
		double c = Math.Cos(arc->startAngle), s = Math.Sin(arc->startAngle);
		double bx = n.y * r.z - n.z * r.y, by = n.z * r.x - n.x * r.z, bz = n.x * r.y - n.y * r.x;
		return GeomMath.NewVector(c * r.x + s * bx, c * r.y + s * by, c * r.z + s * bz);
	}

	internal static void qy(AstGeomCircArc3d* arc, double radius)
	{
		arc->radius = radius;
	}

	internal static double qz(AstGeomCircArc3d* arc)
	{
		return arc->radius;
	}

	internal static AstGeomPoint3d* ra(AstGeomCircArc3d* arc)
	{
		return GeomMath.NewPoint(arc->center.x, arc->center.y, arc->center.z);
	}
}
