/*
 * Contract for a camera that carries a coordinate system, clipping and size settings, and a
 * detailing object filter. Several results come back through out parameters paired with a one-byte
 * bool result.
 */
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.ConstructionHelper
{
    public interface ICamera
    {
        public Matrix3d CameraCS { get; }

        public string CameraType { get; set; }

        public string Description { get; set; }

        public void getZClipping(out eZClip eSide, out double upper, out double lower);

        public double Scale { get; set; }

        public int DetailStyle { get; set; }

        public int DetailStyleLocation { get; set; }

        /// <summary>
        /// U1 marshals the result as a one-byte bool; dSize is an out parameter, so a C#
        /// implementation must assign it even when returning false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool hasXSize(out double dSize);

        [return: MarshalAs(UnmanagedType.U1)]
        public bool hasYSize(out double dSize);

        public bool SupportsDetailingDisable { [return: MarshalAs(UnmanagedType.U1)] get; }

        public bool DisableDetailing { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public string TypeDescription { get; }

        public Extents GeomExtents(Matrix3d curCS);

        public void SetObjectsFilteredForDetailing(IEnumerable<ObjectId> objIds);

        public void ResetObjectsFilteredForDetailing();

        public void MarkObjectsFilteredForDetailing();

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetObjectsFilteredForDetailing(out IEnumerable<ObjectId> objIds);

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCADObjectsFilteredForDetailing(out IEnumerable<ObjectId> objIds);

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetASAndDrivenObjectsFilteredForDetailing(out IEnumerable<ObjectId> objIds);

        public bool DetailingFilterEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    }

    /// <summary>
    /// Values work as flags: kBoth is 3, the bitwise OR of kUpper (1) and kLower (2), so (side
    /// &amp; kUpper) != 0 holds for both kUpper and kBoth.
    /// </summary>
    public enum eZClip
    {
        kNone = 0,
        kUpper = 1,
        kLower = 2,
        kBoth = 3,
    }
}
