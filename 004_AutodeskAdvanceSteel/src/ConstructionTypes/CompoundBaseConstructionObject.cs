/*
 * Places compound construction objects in the type chain directly under ConstructionElement. Type
 * reports kCompoundBaseConstructionObject, IsKindOf matches it and then defers to
 * ConstructionElement, and Accept calls visit_CompoundBaseConstructionObject.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>
	/// The base of the compound construction objects, sets of other construction objects that are none themselves.
	/// </summary>
	public class CompoundBaseConstructionObject : ConstructionElement
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kCompoundBaseConstructionObject;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kCompoundBaseConstructionObject)
			{
				return true;
			}
			// This branch skips ActiveConstructionElement, so the active kinds are not matched on
			// the way up.
			return base.IsKindOf(objType);
		}

		/// <summary>
		/// Protected constructors let only subclasses build it, either around a native pointer or
		/// with none.
		/// </summary>
		[CLSCompliant(false)]
		protected unsafe CompoundBaseConstructionObject(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected CompoundBaseConstructionObject()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_CompoundBaseConstructionObject(this);
		}
	}
}
