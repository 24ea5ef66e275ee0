/*
 * Thin static pass-throughs to DbOperate: ExecuteSql runs a parameterized non-query on the
 * ConnectionString database, and SqlhelperpageViewAll fills a DataTable from SQL with no
 * parameters.
 */
using System.Data;
using MySqlConnector;
using SqlOperate;

namespace BLL
{
    public class SqlHelper
    {
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
        {
            return DbOperate.Execute(DbOperate.ConnectionString, sql, parameters);
        }

        public static DataTable SqlhelperpageViewAll(string sql)
        {
            return DbOperate.getDataTable(sql);
        }
    }
}
