/*
 * Returns a default material name for an object class in a Database.
 */
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IMaterialResolver
    {
        public string getDefaultMaterial(Database db, int objectClass);
    }
}
