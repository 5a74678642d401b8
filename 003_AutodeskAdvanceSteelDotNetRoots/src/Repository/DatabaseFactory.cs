using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace ASRepository
{
    public static class DatabaseFactory
    {
        public static IDatabase CreateDatabase()
        {
            return new SqliteDatabase();
        }

        /// <summary>
        /// The setting AS_DATABASE_&lt;name&gt; when it is set, else the default database file.
        /// </summary>
        internal static string GetConnectionString(eDatabase database)
        {
            string setting = Environment.GetEnvironmentVariable("AS_DATABASE_" + database);
            if (!string.IsNullOrEmpty(setting))
                return setting;

            // The assembly's own folder, also where a test runner runs a shadow copy of it.
            string assembly = new Uri(typeof(DatabaseFactory).Assembly.CodeBase).LocalPath;
            string folder = Path.Combine(Path.GetDirectoryName(assembly), "Database");
            string file = Path.Combine(folder, database + ".sqlite");
            if (!File.Exists(file))
                CreateFromScript(file, Path.Combine(folder, "Reference.sql"));
            return "Data Source=" + file;
        }

        /// <summary>
        /// Makes the database file from the schema script, with the rows the script holds. Where
        /// that fails no file is left, and the readers' queries fail to their defaults.
        /// </summary>
        private static void CreateFromScript(string file, string script)
        {
            try
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
                {
                    connection.Open();
                    using (SqliteCommand command = new SqliteCommand(File.ReadAllText(script), connection))
                        command.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
        }

        private sealed class SqliteDatabase : IDatabase
        {
            public DbConnection CreateConnection(eDatabase database)
            {
                return new SqliteConnection(GetConnectionString(database));
            }

            public DbCommand CreateCommand(string sql, DbConnection connection)
            {
                return new SqliteCommand(sql, (SqliteConnection)connection);
            }

            public DbDataAdapter CreateDataAdapter()
            {
                return new SqliteDataAdapter();
            }

            public DbCommandBuilder CreateCommandBuilder(DbDataAdapter adapter)
            {
                return new SqliteCommandBuilder((SqliteDataAdapter)adapter);
            }

            public DbCommandBuilder CreateCommandBuilder()
            {
                return new SqliteCommandBuilder();
            }
        }
    }
}
