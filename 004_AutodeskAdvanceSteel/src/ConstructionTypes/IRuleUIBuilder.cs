/*
 * Builder contract for rule dialog pages: pages are built first, then controls are added to a page
 * by its int id, each bound to a named property of the rule. Labels come either as an int resource
 * id or a literal string, which gives the paired overloads.
 */
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using System.Collections.Generic;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IRuleUIBuilder
    {
        public int FirstPageBitmapIdx { get; set; }

        public int SheetPromptId { get; set; }

        public enum eSheetDimension
        {
            kStandard = 0,
            kBig = 1,
            kCustom = 2,
        }

        public eSheetDimension SheetDimension { get; set; }

        public enum eSelectorType
        {
            kProfile = 0,
            kMaterial = 1,
            kWeld = 2,
            kBolt = 3,
        }

        /// <summary>
        /// Both overloads return an int, the same type as the nPageId the Add methods take; the
        /// page image comes from a database id or from a named resource in a given DLL.
        /// </summary>
        public int BuildRulePage(int nTitleId, int nGroupId, int nImageIdFromDB);

        public int BuildRulePage(int nTitleId, int nGroupId, string resourceDllName, string imageResName);

        /// <summary>
        /// The eUnitType overloads attach a unit to the value; the two without it take only the
        /// property's System.Type.
        /// </summary>
        public void AddTextBox(int nPageId, int labelId, string propertyName, System.Type propertyType, Unit.eUnitType unitType);

        public void AddTextBox(int nPageId, string label, string propertyName, System.Type propertyType, Unit.eUnitType unitType);

        public void AddTextBox(int nPageId, int labelId, string propertyName, System.Type propertyType);

        public void AddTextBox(int nPageId, string label, string propertyName, System.Type propertyType);

        public void AddCheckBox(int nPageId, string label, string propertyName);

        /// <summary>
        /// Custom selectors get their choices either from an explicit items list or from a table
        /// given by name.
        /// </summary>
        public void AddSelectorCustom(int nPageId, int labelId, string propertyName, System.Type propertyType, IEnumerable<string> items);

        public void AddSelectorCustom(int nPageId, int labelId, string propertyName, string TableName);

        public void AddSelectorCustom(int nPageId, string label, string propertyName, System.Type propertyType, IEnumerable<string> items);

        public void AddSelectorCustom(int nPageId, string label, string propertyName, string TableName);

        /// <summary>
        /// eSelectorType picks a profile, material, weld or bolt list; filter is passed as a
        /// sequence of strings.
        /// </summary>
        public void AddSelector(int nPageId, eSelectorType type, int labelId, string propertyName, IEnumerable<string> filter);

        public void AddSelector(int nPageId, eSelectorType type, string label, string propertyName, IEnumerable<string> filter);

        public void AddBoltSelector(int nPageId, string label, string typePropertyName, string materialPropertyName, string diameterPropertyName, string setPropertyName);

        /// <summary>
        /// Like AddBoltSelector but binds one more property, the length, for five property names in
        /// total.
        /// </summary>
        public void AddAnchorSelector(int nPageId, string label, string typePropertyName, string materialPropertyName, string diameterPropertyName, string setPropertyName, string lengthPropertyName);

        public void AddConnectorSelector(int nPageId, string label, string typePropertyName, string materialPropertyName, string diameterPropertyName);
    }
}
