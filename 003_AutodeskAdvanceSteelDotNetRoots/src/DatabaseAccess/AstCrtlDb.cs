using System;
using System.Data.Common;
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
            return readPrompt("SELECT [RunName] FROM [UPS_PRP] WHERE [Key] = @promptID", promptID);
        }

        public string readGUI_PRP(int promptID)
        {
            return readPrompt("SELECT [RunName] FROM [GUI_PRP] WHERE [Key] = @promptID", promptID);
        }

        private string readPrompt(string sqlQuery, int promptID)
        {
            string text = "";
            IDatabase db = DatabaseFactory.CreateDatabase();
            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sqlQuery, con);
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@promptID";
                parameter.Value = promptID;
                cmd.Parameters.Add(parameter);
                try
                {
                    con.Open();
                    object value = cmd.ExecuteScalar();
                    if (value != null && value != DBNull.Value)
                        text = value.ToString();
                }
                catch (Exception)
                {
                }
            }
            return text;
        }
    }
}
