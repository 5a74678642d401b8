/*
 * Wraps a native auto construction object in a managed class derived from
 * PassiveConstructionObject. It reports its own type tag, extends kind checks up the base chain,
 * sends visitors to its own visit method, and chains disposal to the base.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	public class AutoConstructionObject : PassiveConstructionObject
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kAutoConstructionObject;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			// Matching its own tag first and then asking the base means a query for any ancestor
			// tag also returns true.
			if (objType == FilerObject.eObjectType.kAutoConstructionObject)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe protected AutoConstructionObject(ASObjectsAPI.FilerObject* pTrueObject)
			: base(pTrueObject)
		{}

		protected AutoConstructionObject()
		{}

		void ReleaseManagedResources()
		{ }

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_AutoConstructionObject(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes sure base disposal still runs if managed cleanup throws.
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
