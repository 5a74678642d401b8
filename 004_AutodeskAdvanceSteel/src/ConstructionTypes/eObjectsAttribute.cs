namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>
	/// Attributes of an object that a construction created.
	/// </summary>
	public enum eObjectsAttribute
	{
		kNone
	}
}
