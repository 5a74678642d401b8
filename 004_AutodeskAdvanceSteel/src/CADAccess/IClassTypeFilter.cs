/*
 * Filter contract: AppendAcceptedBaseClass adds accepted object types, Reset clears them.
 */
namespace Autodesk.AdvanceSteel.CADAccess
{
    public interface IClassTypeFilter
    {
        public void AppendAcceptedBaseClass(FilerObject.eObjectType classType);

        public void Reset();
    }
}
