using System.Configuration;
using System.Data;
using MySqlConnector;

namespace renroren.DAO
{
    /// <summary>
    /// MySQL 一侧（Web.config 的 MySqlConnectionString）
    /// </summary>
    public class DbHelperMySQL
    {
        private static string connectionString
        {
            get { return ConfigurationManager.ConnectionStrings["MySqlConnectionString"].ConnectionString; }
        }

        public static DataSet Query(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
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
