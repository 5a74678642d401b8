using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// Derives from Plate, so IsKindOf(kPlate) is true for folds as well.
    /// </summary>
    public class PlateFold : Plate
    {
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kPlateFold;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches kPlateFold first, then Plate and the types above it.
            if (objType == FilerObject.eObjectType.kPlateFold)
                return true;

            return base.IsKindOf(objType);
        }
        internal unsafe PlateFold(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}
        internal PlateFold() { }

        /// <summary>
        /// Has no native state of its own; release is left to the base classes.
        /// </summary>
        private void freeNativeObject()
        {
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_PlateFold(this);
        }

        /// <summary>
        /// The base Dispose runs in finally, so release goes ahead even when local cleanup throws.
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
