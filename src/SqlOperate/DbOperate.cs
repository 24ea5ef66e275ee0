/*
 * Opens a new MySQL connection for each call, runs one command with its parameters, then disposes
 * both the command and the connection. getDataTable always uses the connection string named
 * ConnectionString, while Fill and Execute take any connection string, so DbHelperMySQL can reuse
 * them for its own database. Fill returns the rows as a DataTable, and Execute returns the
 * affected-row count.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace SqlOperate
{
    /// <summary>
    /// SQL Server 一侧的查询（经由 Web.config 的 ConnectionString）
    /// </summary>
    public class DbOperate
    {
        public static string ConnectionString
        {
            // Read on every access; if no entry named ConnectionString exists, the indexer gives
            // null and this line throws NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }

        public static DataTable getDataTable(string sql, params MySqlParameter[] parameters)
        {
            return Fill(ConnectionString, sql, parameters);
        }

        internal static DataTable Fill(string connectionString, string sql, MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                // The data adapter opens a closed connection and closes it again after filling, so
                // Fill needs no Open call, unlike Execute below.
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        internal static int Execute(string connectionString, string sql, MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
