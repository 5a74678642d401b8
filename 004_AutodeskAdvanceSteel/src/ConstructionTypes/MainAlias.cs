/*
 * Puts main parts under AtomicElement in the type chain; Type gives kMainAlias and Accept calls
 * visit_MainAlias.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>
	/// A main part of the model, a beam or a plate.
	/// </summary>
	public class MainAlias : AtomicElement
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kMainAlias;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kMainAlias)
			{
				return true;
			}
			// Example: IsKindOf(kActConstructionElem) fails here, fails in AtomicElement, and
			// succeeds in ActiveConstructionElement.
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe MainAlias(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected MainAlias()
		{
		}

		/// <summary>
		/// Visitors get only the MainAlias method; they must forward to visit_AtomicElement
		/// themselves if they need it.
		/// </summary>
		public override void Accept(IVisitor visitor)
		{
			visitor.visit_MainAlias(this);
		}
	}
}
