using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	/// <summary>
	/// A beam: straight, bent, poly, compound, concrete or timber.
	/// </summary>
	public class Beam : MainAlias
	{
		/// <summary>
		/// An end of the beam.
		/// </summary>
		public enum eEnd
		{
			kStart = 0,
			kEnd = 1
		}

		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeam;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kBeam)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe Beam(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected Beam()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_Beam(this);
		}
	}
}
