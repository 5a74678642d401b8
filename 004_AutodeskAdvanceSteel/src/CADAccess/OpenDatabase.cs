namespace Autodesk.AdvanceSteel.CADAccess
{
	/// <summary>
	/// An open database of the host, as the transaction events and the building structure pass it.
	/// </summary>
	public class OpenDatabase
	{
		public unsafe ASObjectsAPI.OpenDatabase* Native { get; set; }
	}
}
