/*
 * Static helpers that send reads and updates to the ConnectionString database; the SqlParameter
 * overload converts its parameters to MySqlParameter and passes them through BLL.SqlHelper.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MySqlConnector;

namespace DBUntiy
{
    public class DBHelper
    {
        public static DataTable GetTable(string sql)
        {
            return SqlOperate.DbOperate.getDataTable(sql);
        }

        public static int Update(string sql)
        {
            return BLL.SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// 带参数执行，SqlParameter 的名称和值带入命令
        /// </summary>
        public static int Update(string sql, SqlParameter[] sps)
        {
            // Only the name and value of each SqlParameter carry over; settings such as type, size
            // or direction are not copied into the MySqlParameter.
            return BLL.SqlHelper.ExecuteSql(sql, sps.Select(p => new MySqlParameter(p.ParameterName, p.Value)).ToArray());
        }
    }
}
