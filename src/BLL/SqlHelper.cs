using System.Data;
using MySqlConnector;

namespace BLL
{
    public class SqlHelper
    {
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(SqlOperate.DbOperate.ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataTable SqlhelperpageViewAll(string sql)
        {
            return SqlOperate.DbOperate.getDataTable(sql);
        }
    }
}
