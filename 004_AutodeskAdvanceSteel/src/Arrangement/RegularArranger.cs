/*
 * RegularArranger sits between Arranger and the concrete arrangers. It has a pointer constructor
 * for wrapping native arrangers and a parameterless one, both protected so outside code must
 * subclass to use them. BoundedRectArranger derives from it and passes disposal up the chain with
 * the same disposing flag.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
namespace Autodesk.AdvanceSteel.Arrangement
{
    public class RegularArranger : Autodesk.AdvanceSteel.Arrangement.Arranger
    {
        private void DisposeManaged()
        {
        }
        protected unsafe RegularArranger(ASObjectsAPI.Arranger* pNative) : base(pNative) {  }

        protected RegularArranger() : base() {  }

        /// <summary>
        /// By the standard dispose pattern, disposing is true on an explicit Dispose and false from
        /// a finalizer; only the true path runs managed cleanup, and both paths reach Arranger's
        /// Dispose.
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
    public class BoundedRectArranger : Autodesk.AdvanceSteel.Arrangement.RegularArranger
    {
        internal unsafe BoundedRectArranger(ASObjectsAPI.Arranger* pNative)
            : base(pNative)
        {
        }
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
