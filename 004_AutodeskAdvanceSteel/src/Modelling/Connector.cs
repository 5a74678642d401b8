using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// Connector is a base class for both Weld object and for part MarkDistributor.
    /// </summary>
	public class Connector : ConstructionTypes.AtomicElement
	{
        /// <summary>
        /// This is the function that gets the type of the object.
        /// </summary>
        /// <returns>Returns the eObjectType.</returns>
        public override FilerObject.eObjectType Type()
        {
            // Fixed tag for the connector kind; derived classes override it.
            return FilerObject.eObjectType.kConnector;
        }

        /// <summary>
        /// Determines whether an object is a member of a type.
        /// </summary>
        /// <param name="objType">[in] Specifies the eObjectType to check.</param>
        /// <returns>Returns true if the object is a member of the type.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            {
                // True for kConnector and, through the base chain, for every ancestor kind.
                if (objType == FilerObject.eObjectType.kConnector) return true;
                return base.IsKindOf(objType);
            }
        }
        /// <summary>
        /// Internal, so only this assembly can wrap a native connector.
        /// </summary>
        internal unsafe Connector(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
        {
        }

        private void DisposeManaged() { }

        /// <summary>
        /// This function "visits" the construction element .
        /// </summary>
        /// <param name="visitor">[in] Calls the corresponding visit function for
        /// each construction element.</param>
        public override void Accept(IVisitor visitor)
        {
            // Calls the Connector overload on the visitor.
            visitor.visit_Connector(this);
        }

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
                    // Base disposal runs in finally so it is reached even if managed cleanup
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                //no managed resources to dispose
                base.Dispose(false);
            }
        }
	}
}
