/*
 * Ranks features beside atomic elements under ActiveConstructionElement. Type gives
 * kFeatureObject, IsKindOf matches it and then walks up, and Accept calls visit_FeatureObject.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>
	/// A feature that changes a part: notches, shortenings, contours, holes.
	/// </summary>
	public class FeatureObject : ActiveConstructionElement
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kFeatureObject;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kFeatureObject)
			{
				return true;
			}
			// A feature therefore also matches kActConstructionElem, but not kAtomicElem or
			// kMainAlias.
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe FeatureObject(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected FeatureObject()
		{
		}

		/// <summary>
		/// Only visit_FeatureObject is called, not the visit methods of the base classes.
		/// </summary>
		public override void Accept(IVisitor visitor)
		{
			visitor.visit_FeatureObject(this);
		}
	}
}
