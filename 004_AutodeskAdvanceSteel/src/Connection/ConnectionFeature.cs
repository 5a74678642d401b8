/*
 * ConnectionFeature is a FeatureObject wrapper that reports its own object-type tag, accepts that
 * tag in kind-of checks, and sends visitors to the matching visit method. Subclasses repeat these
 * three overrides with their own tag, so kind-of checks climb the hierarchy one level at a time.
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
    public class ConnectionFeature : Autodesk.AdvanceSteel.ConstructionTypes.FeatureObject
    {
        private void DisposeManaged()
        {
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConnectionFeature;
        }

        /// <summary>
        /// U1 marshals the bool as a single byte across the managed and native boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // A matching tag returns true here, and any other tag goes to FeatureObject, so a
            // check against an ancestor type can still succeed.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConnectionFeature)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        /// <summary>
        /// Double dispatch: the visitor receives a call typed to ConnectionFeature instead of a
        /// generic one.
        /// </summary>
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ConnectionFeature(this);
        }

        protected unsafe ConnectionFeature(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        protected ConnectionFeature()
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
