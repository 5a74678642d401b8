/*
 * TaperedConstructionObject wraps a native FilerObject as a CompoundBaseConstructionObject
 * subtype. It reports kTaperedConstructionObject as its type, accepts that tag in kind-of checks
 * before deferring to the base, and sends visitors to visit_TaperedConstructionObject. Its only
 * constructor is internal, so wrappers are created inside this assembly from an existing native
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public class TaperedConstructionObject : Autodesk.AdvanceSteel.ConstructionTypes.CompoundBaseConstructionObject
    {
        /// <summary>
        /// Overrides the base method, so a caller holding a base-typed reference still gets this
        /// class's tag.
        /// </summary>
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kTaperedConstructionObject;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kTaperedConstructionObject)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_TaperedConstructionObject(this);
        }

        internal unsafe TaperedConstructionObject(ASObjectsAPI.FilerObject* pTrueObject)
            : base(pTrueObject)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With no local managed state, the disposing path only calls the base release, and the
            // finalizer path passes false to it.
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
