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
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }

        public static DataTable getDataTable(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
