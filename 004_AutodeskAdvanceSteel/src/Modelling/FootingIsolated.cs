using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// IsolatedFooting class
    /// </summary>
    public class FootingIsolated : PlateBase
    {
        /// <summary>
        /// Reports the isolated footing type, which is narrower than kPlateBase.
        /// </summary>
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kFootingIsolated;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // An exact match returns at once; otherwise PlateBase and its ancestors are asked, so
            // kPlateBase also matches.
            if (objType == FilerObject.eObjectType.kFootingIsolated)
                return true;

            return base.IsKindOf(objType);
        }
        /// <summary>
        /// Internal, so add-ins get instances from the database and never build this from a raw
        /// pointer.
        /// </summary>
        internal unsafe FootingIsolated(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj) { }

        internal FootingIsolated() { }

        /// <summary>
        /// Has no native state of its own; release is left to PlateBase and the classes above it.
        /// </summary>
        private void freeNativeObject()
        {
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_FootingIsolated(this);
        }

        /// <summary>
        /// The base Dispose runs in finally, so the native object is released even if local cleanup
        /// throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // As this object is disposed, dispose any member objects
                    // that may themselves also be released. Dispose should
                    // be called only on those objects which are not dependent
                    // on any unmanaged code.

                    freeNativeObject();
                }
                finally
                {
                    // Next, call the parent type's Dispose method.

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
