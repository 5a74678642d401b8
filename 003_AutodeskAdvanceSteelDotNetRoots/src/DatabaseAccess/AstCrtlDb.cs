using System.Collections.Generic;
using System.Data;
using ASRepository;

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    /// <summary>
    /// Prompt texts by id: those of the units settings (UPS_PRP) and of the dialogs' common
    /// controls (GUI_PRP). An unknown id gives "".
    /// </summary>
    public sealed class AstCrtlDb : DatabaseAccessBasis
    {
        private static readonly AstCrtlDb instance = new AstCrtlDb();

        private AstCrtlDb()
        {
        }

        public static AstCrtlDb Instance
        {
            get
            {
                return instance;
            }
        }

        public string readUPS_PRP(int promptID)
        {
            return readPrompt("UPS_PRP", promptID);
        }

        public string readGUI_PRP(int promptID)
        {
            return readPrompt("GUI_PRP", promptID);
        }

        private string readPrompt(string tableName, int promptID)
        {
            Dictionary<string, object> fields = new Dictionary<string, object> { { "Key", promptID } };
            DataTable table = ReadTable(tableName, "SELECT [RunName] FROM [" + tableName + "]", fields);
            return table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "";
        }
    }
}
