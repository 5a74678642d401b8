using System.Data.Common;

namespace ASRepository
{
    /// <summary>
    /// The ADO.NET objects of one database engine.
    /// </summary>
    public interface IDatabase
    {
        DbConnection CreateConnection(eDatabase database);

        DbCommand CreateCommand(string sql, DbConnection connection);

        DbDataAdapter CreateDataAdapter();

        DbCommandBuilder CreateCommandBuilder(DbDataAdapter adapter);

        DbCommandBuilder CreateCommandBuilder();
    }
}
