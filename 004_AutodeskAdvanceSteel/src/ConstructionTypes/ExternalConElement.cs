using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// ExternalConElement class
    /// </summary>
    public class ExternalConElement : ActiveConstructionElement
    {
        /// <summary>
        /// Reports the exact runtime type so callers can tell this element from the other
        /// construction elements.
        /// </summary>
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kExternalConElement;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches its own type first, then defers to the base chain, so queries for ancestor
            // types succeed too.
            if (objType == FilerObject.eObjectType.kExternalConElement)
                return true;

            return base.IsKindOf(objType);
        }

        /// <summary>
        /// Takes the native object as is; ownership and release are left to the base class.
        /// </summary>
        public unsafe ExternalConElement(ASObjectsAPI.FilerObject* pFilerObj)
            : base(pFilerObj)
        { }

        /// <summary>
        /// Holds no native state of its own; the base class releases the underlying object.
        /// </summary>
        private void freeNativeObject()
        {
        }

        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ExternalConElement(this);
        }

        /// <summary>
        /// The base Dispose runs in a finally block, so the native object is released even if local
        /// cleanup throws.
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
