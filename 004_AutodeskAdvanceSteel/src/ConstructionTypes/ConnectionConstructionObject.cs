using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary> 
    /// This is an API to the ConnectionConstructionObject class
    /// </summary>
    public class ConnectionConstructionObject : PassiveConstructionObject
    {
        /// <summary>
        /// Get the type of Advance Steel objects.
        /// </summary>
        /// <returns>Returns the type that is kConnectionConstructionObject.</returns>
        public override FilerObject.eObjectType Type()
        {
            // Fixed tag for this exact class; ancestor kinds are answered by IsKindOf, not here.
            return FilerObject.eObjectType.kConnectionConstructionObject;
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
                // Matches its own kind first, otherwise defers so that every ancestor kind also
                // answers true.
                if (objType == FilerObject.eObjectType.kConnectionConstructionObject) return true;
                return base.IsKindOf(objType);
            }
        }
        /// <summary>
        /// Public, unlike most wrappers here, so callers outside the assembly can wrap a native
        /// pointer directly.
        /// </summary>
        public unsafe ConnectionConstructionObject(ASObjectsAPI.FilerObject* pTrueObject) : base(pTrueObject)
        {
        }

        /// <summary>
        /// Leaves native setup to the base class's default constructor.
        /// </summary>
        public ConnectionConstructionObject()
        {
        }

        void _GUARD_ConnectionConstructionObject() { }

        /// <summary>
        /// Executes this visitor on an Advance Steel object.
        /// </summary>
        /// <param name="visitor">This variable is just a reference (or a pointer) to the IVisitor interface.
        /// </param>
        public override void Accept(Modelling.IVisitor visitor)
        {
            // Calls the ConnectionConstructionObject overload on the visitor.
            visitor.visit_ConnectionConstructionObject(this);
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
                    // Base disposal sits in finally so it still runs if managed cleanup throws.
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
