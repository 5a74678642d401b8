using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// This class is a compound construction object that is composed of ConstructionObjects.
    /// Itself is not a ConstructionObject.  The nature of a compound construction object is that it
    /// is a set of other ConstructionObjects.
    /// </summary>
    public class CompoundConstructionObject : CompoundBaseConstructionObject
    {
        /// <summary>
        /// Get the type of Advance Steel objects.
        /// </summary>
        /// <returns>Returns the type that is kCompoundConstructionObject.</returns>
        public override FilerObject.eObjectType Type()
        {
            // The type tag is fixed per class, so code that switches on Type() sees only this
            // exact kind, never a base kind.
            return FilerObject.eObjectType.kCompoundConstructionObject;
        }

        /// <summary>
        /// Checks if the Advance Steel object is of provided type.
        /// </summary>
        /// <param name="objType">Specifies the object type to check.</param>
        /// <returns>Returns true if the object is of the type specified by objType,
        /// or false if it is not of that type.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            {
                // Checks its own kind first and then defers to the base chain, so IsKindOf is true
                // for this type and every ancestor type.
                if (objType == FilerObject.eObjectType.kCompoundConstructionObject) return true;
                return base.IsKindOf(objType);
            }
        }

        /// <summary>
        /// The wrapper takes the native object pointer as given and hands it to the base, which
        /// holds it.
        /// </summary>
        internal unsafe CompoundConstructionObject(ASObjectsAPI.FilerObject* pTrueObject) : base(pTrueObject)
        {
        }

        void _GUARD_CompoundConstructionObject() { }

        /// <summary>
        /// Executes this visitor on an Advance Steel object.
        /// </summary>
        /// <param name="visitor">This variable is just a reference (or a pointer) to the IVisitor interface.
        /// </param>
        public override void Accept(Modelling.IVisitor visitor)
        {
            // Double dispatch: the visitor gets the most derived overload for this object.
            visitor.visit_CompoundConstructionObject(this);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end by calling the base with the same flag, so the base always runs
            // its own cleanup.
            if (disposing)
            {
                //dispose managed resources
                try
                {
                }
                finally
                {
                    // In the finally block, the base still disposes even if managed cleanup added
                    // to the try block throws.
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
