using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Runtime;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A construction element, not a plate, so IsKindOf(kPlateBase) is false for it.
    /// </summary>
    public class PlateFoldRelation : ConstructionElement
    {
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kPlateFoldRelation;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches kPlateFoldRelation, then ConstructionElement and the types above it.
            if (objType == FilerObject.eObjectType.kPlateFoldRelation)
                return true;

            return base.IsKindOf(objType);
        }
        internal unsafe PlateFoldRelation(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}
        internal PlateFoldRelation() { }

        /// <summary>
        /// Has no native state of its own; ConstructionElement releases the underlying object.
        /// </summary>
        private void freeNativeObject()
        {
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_PlateFoldRelation(this);
        }

        /// <summary>
        /// The base Dispose runs in finally so the native object is released.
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
