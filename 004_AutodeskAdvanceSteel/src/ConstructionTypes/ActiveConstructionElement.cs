/*
 * Adds the active construction element kind to the type chain. Type reports kActConstructionElem,
 * IsKindOf accepts it before asking ConstructionElement, and Accept sends visitors to
 * visit_ActiveConstructionElement.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>
	/// A construction element that acts on the model: parts, features and connections.
	/// </summary>
	public class ActiveConstructionElement : ConstructionElement
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kActConstructionElem;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kActConstructionElem)
			{
				return true;
			}
			// Other kinds go up the chain, so an AtomicElement or a FeatureObject also answers
			// true for kActConstructionElem.
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe ActiveConstructionElement(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected ActiveConstructionElement()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_ActiveConstructionElement(this);
		}
	}
}
