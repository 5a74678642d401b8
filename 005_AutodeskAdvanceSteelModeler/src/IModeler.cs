/*
 * Declares the contract for a solid geometry body: building it by extrusion, cylinder or
 * revolution, combining it with another IModeler, cutting it by planes, transforming and copying
 * it, and querying extents, vertices, volume and closest points. Most operations report success or
 * failure through a returned ErrorCode and hand back their data through out parameters instead of
 * return values. Bool results and parameters carry MarshalAs U1 so they cross the native interop
 * boundary as one byte.
 */
using Autodesk.AdvanceSteel.Geometry;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.Modeler
{
    public interface IModeler
    {
        ErrorCode CreateExtrusion(Polyline3d polygon, Polyline3d[] innerContours, Polyline3d extrusionPath,
            Vector3d polygonNormal);

        ErrorCode CreateExtrusion(Polyline3d outerContour, Polyline3d extrusionPath, Vector3d normal);

        ErrorCode CreateExtrusion(Polyline3d outerContour, Polyline3d[] innerContours, Vector3d normal,
            Vector3d extrusionVector);

        ErrorCode CreateExtrusion(Polyline3d polyline, Vector3d normal, Vector3d extrusionVector);

        ErrorCode CreateCylinder(Point3d axisStart, Point3d axisEnd, double radius, int approx);

        ErrorCode CreateCylinder(Point3d axisStart, Point3d axisEnd,
            Vector3d baseNormal, double radius, int approx);

        ErrorCode CreateRevolution(Polyline3d contour, Point3d axisPoint, Vector3d axisDirection, double dAngle,
            int nNumSegmentForFullCircleApprox);

        ErrorCode Slice(Plane plane);

        /// <summary>
        /// U1 makes the returned bool a single byte instead of the four-byte Win32 BOOL that
        /// interop uses by default, so the native side must use that same width.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsNull();

        ErrorCode Subtract(IModeler other);

        ErrorCode Add(IModeler other);

        ErrorCode Intersect(IModeler other);

        ErrorCode SectionAt(Plane cutPlane);

        ErrorCode IntersectWith(CircArc3d arc, out Point3d[] intersections);

        ErrorCode IntersectWith(Line3d line, out Point3d[] intersections);

        ErrorCode TransformBy(Matrix3d matrix);

        IModeler Copy(Guid newBodyTag);
        IModeler Copy();

        ErrorCode GetGeomExtents(out Extents extents);

        ErrorCode GetExtremeVertices(Vector3d dir, out Point3d minPoint, out Point3d maxPoint);

        /// <summary>
        /// Both flag parameters are marshaled as one byte, matching the U1 bool returns elsewhere
        /// in this interface.
        /// </summary>
        ErrorCode DetectOuterContoursOnPlane(Plane plane, out Polyline3d[] polyContours, Tol tol,
            [MarshalAs(UnmanagedType.U1)] bool bCodir, double dThickness, Point3d[] correlationRecommendedStart,
            [MarshalAs(UnmanagedType.U1)] bool bCheckWeldingPrep);

        double Volume { get; }
        Point3d GravityCenter { get; }
        Point3d[] Vertices { get; }
        int VertexCount { get; }
        int FaceCount { get; }

        ErrorCode GetClosestPointTo(Point3d pt, out Point3d closestPoint);
        ErrorCode GetNormalFacesVertices(Vector3d normal, out Point3d[][] pts, Tol tol);
        ErrorCode SetTag(Guid nTag, int bodyIndex);

        [return: MarshalAs(UnmanagedType.U1)]
        bool getTopologicalInformationAt(Point3d pt, Tol tol, out LineSeg3d edge, out Plane plMainFace, out Plane plPartnerFace);
    }
}
