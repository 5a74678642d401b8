/*
 * Wraps a native connection object as an active construction element. Type reports kConnection,
 * IsKindOf answers true for kConnection and otherwise asks the base chain, and Accept dispatches
 * to the visitor's connection method.
 */
using Autodesk.AdvanceSteel.CADAccess;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.Connection
{
    public class Connection : ConstructionTypes.ActiveConstructionElement
    {
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kConnection;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            {
                // The match on kConnection is checked first, and any other type falls through to
                // the base classes.
                if (objType == FilerObject.eObjectType.kConnection) return true;
                return base.IsKindOf(objType);
            }
        }

        /// <summary>
        /// Hands the native pointer unchanged to the base constructor.
        /// </summary>
        internal unsafe Connection(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
        {
        }
        internal Connection()
        {
        }

        void _GUARD_Connection() { }

        /// <summary>
        /// This function "visits" the construction element 
        /// </summary>
        /// <param name="visitor">[in] Calls the corresponding visit function for
        /// each construction element.</param>
        public override void Accept(Modelling.IVisitor visitor)
        {
            visitor.visit_Connection(this);
        }

        /// <summary>
        /// No managed state of its own exists, so both branches forward the same flag to the base
        /// Dispose.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                //dispose managed resources
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                //no managed resources to dispose
                base.Dispose(false);
            }

        }

        /// <summary>
        /// Only kTypeUnknown has an explicit value; the rest count up from it, so kStructural is 1
        /// and kByShape is 8.
        /// </summary>
        public enum eType
        {
            kTypeUnknown = 0,
            kStructural,
            kJoint,
            kCombined,
            kWelded,
            kBolted,
            kRiveted,
            kAdhered,
            kByShape
        };
    }
}
