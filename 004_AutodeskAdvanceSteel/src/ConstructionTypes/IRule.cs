/*
 * Rule contract: query input through IUI, create objects, persist through IFiler, and describe its
 * UI pages to an IRuleUIBuilder.
 */
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IRule
    {
        public void Query(IUI ui);

        public void CreateObjects();

        public ObjectId JointId { get; set; }

        public void Save(IFiler filer);

        public void Load(IFiler filer);

        public void GetRulePages(IRuleUIBuilder builder);

        public string GetTableName();
    }
}
