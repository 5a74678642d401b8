using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ASRepository
{
    /// <summary>
    /// The base of the reference-data readers: which database they read, and whole tables read
    /// into a DataTable. A table that cannot be read comes back empty.
    /// </summary>
    public abstract class DatabaseAccessBasis
    {
        public virtual eDatabase GetDatabase()
        {
            return default(eDatabase);
        }

        /// <summary>
        /// Does nothing here: a reader that caches what it reads overrides it to drop that cache, so
        /// that the next read goes to the database.
        /// </summary>
        public virtual void ResetCache()
        {
        }

        public DataTable ReadTable(string tableName)
        {
            return ReadTable(tableName, "SELECT * FROM [" + tableName + "]");
        }

        public DataTable ReadTable(string tableName, string sqlQuery)
        {
            return ReadTable(tableName, sqlQuery, null);
        }

        /// <summary>
        /// Each field narrows the query to the rows whose column of that name equals its value.
        /// </summary>
        public DataTable ReadTable(string tableName, string sqlQuery, Dictionary<string, object> fields)
        {
            return ReadTable(tableName, sqlQuery, fields, "", "");
        }

        /// <summary>
        /// As the three-argument form; orderBy sorts the rows and groupBy groups them when given.
        /// </summary>
        public DataTable ReadTable(string tableName, string sqlQuery, Dictionary<string, object> fields, string orderBy, string groupBy)
        {
            DataTable table = new DataTable(tableName);
            IDatabase database = DatabaseFactory.CreateDatabase();
            try
            {
                using (DbConnection connection = database.CreateConnection(GetDatabase()))
                {
                    DbCommand command = database.CreateCommand(sqlQuery, connection);
                    if (fields != null && fields.Count > 0)
                    {
                        List<string> conditions = new List<string>();
                        foreach (KeyValuePair<string, object> field in fields)
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = "@p" + conditions.Count;
                            parameter.Value = field.Value ?? DBNull.Value;
                            command.Parameters.Add(parameter);
                            conditions.Add("[" + field.Key + "] = " + parameter.ParameterName);
                        }
                        command.CommandText += " WHERE " + string.Join(" AND ", conditions);
                    }
                    if (!string.IsNullOrEmpty(groupBy))
                        command.CommandText += " GROUP BY " + groupBy;
                    if (!string.IsNullOrEmpty(orderBy))
                        command.CommandText += " ORDER BY " + orderBy;

                    using (DbDataAdapter adapter = database.CreateDataAdapter())
                    {
                        adapter.SelectCommand = command;
                        adapter.Fill(table);
                    }
                }
            }
            catch (Exception)
            {
                table.Clear();
            }
            return table;
        }
    }
}
