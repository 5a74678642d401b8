/*
 * CircleArranger and RectangularArranger are RegularArranger subclasses that add only their own
 * constructor and dispose override. Each is built from a native Arranger pointer, which goes up
 * the base chain unchanged. Each dispose call runs the class's local managed cleanup and then
 * releases through the base.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
namespace Autodesk.AdvanceSteel.Arrangement
{
    public class CircleArranger : Autodesk.AdvanceSteel.Arrangement.RegularArranger
    {
        private void DisposeManaged()
        {
        }
        /// <summary>
        /// Internal, so only code in this assembly can wrap an existing native arranger pointer
        /// here; the pointer is passed as is to RegularArranger.
        /// </summary>
        internal unsafe CircleArranger(ASObjectsAPI.Arranger* pNative)
            : base(pNative)
        {
        }
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block makes base.Dispose(true) run even if DisposeManaged throws, so
                // the base release is not skipped on the disposing path.
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    public class RectangularArranger : Autodesk.AdvanceSteel.Arrangement.RegularArranger
    {
        private void DisposeManaged()
        {
        }
        internal unsafe RectangularArranger(ASObjectsAPI.Arranger* pNative)
            : base(pNative)
        {
        }
        /// <summary>
        /// Same shape as CircleArranger's override, calling RectangularArranger's own
        /// DisposeManaged before the base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
