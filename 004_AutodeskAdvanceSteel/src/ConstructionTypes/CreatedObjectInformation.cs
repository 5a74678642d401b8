/*
 * Plain data holder pairing a created FilerObject with a tag, a joint transfer id and an attribute
 * sequence.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.DotNetRoots.Units;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	public class CreatedObjectInformation
	{
		public FilerObject CreatedObject;
		public int Tag;
		public string JointTransferId;
		public System.Collections.Generic.IEnumerable<eObjectsAttribute> Attributes;

		public CreatedObjectInformation()
		{
			CreatedObject = null;
			// -1 marks a tag that has not been assigned.
			Tag = -1;
			JointTransferId = null;
			Attributes = null;
		}
	}
}
