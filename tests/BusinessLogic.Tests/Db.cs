/*
 * Each query opens its own Npgsql connection from the SILOEntities connection string, binds one
 * value as @p and maps only the first row; table and column names are joined into the SQL text as
 * given.
 */
using System;
using System.Configuration;
using System.Linq;
using Npgsql;

namespace BusinessLogic.Tests
{
    // Reads the SILO database behind the commands, to check the rows they leave.
    static class Db
    {
        public static string NewName()
        {
            // Format N gives 32 hex digits without hyphens, used as unique names and folder types.
            return Guid.NewGuid().ToString("N");
        }

        public static int Id(string table, string key, string column, string value)
        {
            // When no row matches, Query returns null and the cast to int throws
            // NullReferenceException.
            return (int)Query("SELECT " + key + " FROM " + table + " WHERE " + column + " = @p", value, r => r.GetInt32(0));
        }

        // The row's columns after its key, joined by '|'; null when no row has that key.
        public static string Row(string table, string key, int id)
        {
            // Skips column 0, so the key must be the first column; with the ten admin columns this
            // joins fields 1 to 9.
            return (string)Query("SELECT * FROM " + table + " WHERE " + key + " = @p", id,
                r => string.Join("|", Enumerable.Range(1, r.FieldCount - 1).Select(r.GetValue)));
        }

        static object Query(string sql, object value, Func<NpgsqlDataReader, object> read)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["SILOEntities"].ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("p", value);
                    using (var reader = command.ExecuteReader())
                    {
                        return reader.Read() ? read(reader) : null;
                    }
                }
            }
        }
    }
}
