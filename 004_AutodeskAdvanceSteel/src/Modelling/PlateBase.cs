using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// PlateBase class
    /// </summary>
    public partial class PlateBase : MainAlias
    {
        /// <summary>
        /// Returns the abstract plate type; subclasses override it with their concrete type.
        /// </summary>
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kPlateBase;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // IsKindOf walks up the chain, so any plate-derived object answers true for
            // kPlateBase.
            if (objType == FilerObject.eObjectType.kPlateBase)
                return true;

            return base.IsKindOf(objType);
        }
        protected unsafe PlateBase(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}

        /// <summary>
        /// Parameterless constructor for subclasses that attach the native object later.
        /// </summary>
        protected PlateBase() { }

        private void freeNativeObject()
        {
        }


        /// <summary>
        /// Passes -1 as the selector to the full overload; which area that means is decided there.
        /// </summary>
        public double GetArea()
        {
            return GetArea(-1);
        }

        /// <summary>
        /// Passes 1 as the selector to the full overload; which weight that means is decided there.
        /// </summary>
        public double GetWeight()
        {
            return GetWeight(1);
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_PlateBase(this);
        }

        /// <summary>
        /// The base Dispose sits in finally so the native object is released even when local
        /// cleanup fails.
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
