/*
 * ConnectionHoleFeature extends ConnectionFeature with its own type tag, kind-of check and visitor
 * hook. It also adds a no-argument GetPatternCenter that calls the overload taking a bool, with
 * that bool fixed at false. Its constructors are protected, so outside code cannot create one
 * directly; subclasses such as ConnectionHolePlate chain to them.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
namespace Autodesk.AdvanceSteel.Connection
{
    public partial class ConnectionHoleFeature : Autodesk.AdvanceSteel.Connection.ConnectionFeature
    {
        private void DisposeManaged()
        {
        }
        /// <summary>
        /// Convenience overload: callers who leave out the flag get exactly what
        /// GetPatternCenter(false) returns.
        /// </summary>
        public Autodesk.AdvanceSteel.Geometry.Point3d GetPatternCenter()
        {
            return this.GetPatternCenter(false);
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConnectionHoleFeature;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // Example: IsKindOf(kConnectionFeature) fails this test and returns whatever
            // ConnectionFeature.IsKindOf gives, which is true for that tag.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConnectionHoleFeature)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ConnectionHoleFeature(this);
        }

        protected unsafe ConnectionHoleFeature(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        protected ConnectionHoleFeature()
            : base()
        {
        }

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
