/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public class MaterialResolverManager
    {
        public MaterialResolverManager()
        {
        }
    }
}
