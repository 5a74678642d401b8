/*
 * ConnectionHolePlate is the concrete end of the ConnectionFeature and ConnectionHoleFeature
 * chain. It reports kConnectionHolePlate, accepts that tag in kind-of checks before asking its
 * bases, and sends visitors to visit_ConnectionHolePlate. It inherits GetPatternCenter from
 * ConnectionHoleFeature and is built from a native pointer through its internal constructor.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
namespace Autodesk.AdvanceSteel.Modelling
{
    public class ConnectionHolePlate : Autodesk.AdvanceSteel.Connection.ConnectionHoleFeature
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConnectionHolePlate;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // Example: IsKindOf(kConnectionFeature) fails here and in ConnectionHoleFeature, then
            // returns true in ConnectionFeature.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConnectionHolePlate)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ConnectionHolePlate(this);
        }

        internal unsafe ConnectionHolePlate(ASObjectsAPI.FilerObject* pNative)
            : base(pNative)
        {
        }
        /// <summary>
        /// There is nothing local to release, so both paths pass the flag to ConnectionHoleFeature.
        /// </summary>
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
