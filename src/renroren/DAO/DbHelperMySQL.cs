/*
 * Runs queries and non-queries through DbOperate.Fill and DbOperate.Execute against the connection
 * string named MySqlConnectionString instead of ConnectionString. Query wraps the single filled
 * DataTable in a new DataSet, so callers read the result from Tables[0].
 */
using System.Configuration;
using System.Data;
using MySqlConnector;
using SqlOperate;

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
            DataSet ds = new DataSet();
            ds.Tables.Add(DbOperate.Fill(connectionString, sql, parameters));
            return ds;
        }

        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
        {
            return DbOperate.Execute(connectionString, sql, parameters);
        }
    }
}
