/*
 * SpecialPart wraps a native FilerObject as an AtomicElement, the same base BoltPattern uses. It
 * reports kSpecialPart as its type and sends visitors to visit_SpecialPart. Kind-of checks accept
 * kSpecialPart and pass any other tag to AtomicElement. Both constructors are internal: one wraps
 * an existing native pointer, and the other chains to the parameterless base.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
namespace Autodesk.AdvanceSteel.Modelling
{
    public class SpecialPart : Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kSpecialPart;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kSpecialPart)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_SpecialPart(this);
        }

        internal unsafe SpecialPart(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal SpecialPart()
            : base()
        {
        }

        /// <summary>
        /// With no local cleanup, the disposing path only passes true to AtomicElement, and a
        /// finalizer passes false.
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
