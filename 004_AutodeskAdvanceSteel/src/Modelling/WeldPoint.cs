using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>                                                                                                                                                                                                        
    /// WeldPoint refers to a single weld point. It derives from the WeldPattern class.
    /// </summary>
	public class WeldPoint :WeldPattern
	{
        /// <summary>
        /// This is the function that gets the type of the object.
        /// </summary>
        /// <returns>Returns the eObjectType.</returns>
        public override FilerObject.eObjectType Type()
        {
            // This class reports kWeldLevel as its exact type, not a weld point tag.
            return FilerObject.eObjectType.kWeldLevel;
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
                // True for kWeldLevel and, through WeldPattern, for kWeldPattern and its
                // ancestors.
                if (objType == FilerObject.eObjectType.kWeldLevel) return true;
                return base.IsKindOf(objType);
            }
        }
        /// <summary>
        /// Wraps an existing native object through the protected WeldPattern constructor.
        /// </summary>
        internal unsafe WeldPoint(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
        {
        }

        internal WeldPoint() { }

        private void DisposeManaged() { }

        /// <summary>
        /// This function "visits" the construction element 
        /// </summary>
        /// <param name="visitor">[in] Calls the corresponding visit function for
        /// each construction element.</param>
        public override void Accept(IVisitor visitor)
        {
            // Calls the WeldPoint overload on the visitor, not the WeldPattern one.
            visitor.visit_WeldPoint(this);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                //dispose managed resources
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // Base disposal runs in finally so it is reached even if DisposeManaged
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
