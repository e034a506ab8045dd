/*
 * Runs parameterised SQL against the MySQL database named by the tellera connection string. Each
 * call opens its own connection and disposes it when done.
 */
using MySqlConnector;
using System.Configuration;
using System.Data;

namespace tellera.utilities.Functions
{
    /// <summary>Each ? in the SQL takes the next value as a parameter.</summary>
    public class dbconn
    {
        public DataTable GetDataTable(string sql, params string[] values)
        {
            using (var objconn = new MySqlConnection(ConfigurationManager.ConnectionStrings["tellera"].ConnectionString))
            using (var objcmd = new MySqlCommand(sql, objconn))
            {
                foreach (var value in values)
                    objcmd.Parameters.Add(new MySqlParameter { Value = value });
                var dt = new DataTable();
                // Fill opens and closes the connection itself, so the connection is never opened
                // explicitly.
                new MySqlDataAdapter(objcmd).Fill(dt);
                return dt;
            }
        }

        public string GetExecuteScalar(string sql, params string[] values)
        {
            var dt = GetDataTable(sql, values);
            // This returns null only when no row comes back; a NULL first cell gives an empty
            // string, because DBNull converts to one.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }
    }
}
