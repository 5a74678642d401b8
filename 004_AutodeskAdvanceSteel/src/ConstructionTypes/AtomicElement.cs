using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>
	/// An element of its own in the model: beams, plates, bolt and weld patterns, special parts, connectors.
	/// </summary>
	public class AtomicElement : ActiveConstructionElement
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kAtomicElem;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kAtomicElem)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe AtomicElement(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected AtomicElement()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_AtomicElement(this);
		}
	}
}
