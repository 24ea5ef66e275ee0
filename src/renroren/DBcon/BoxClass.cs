/*
 * Two helpers on the ConnectionString database: one reads a single cell as text, and the other
 * runs several statements inside one transaction.
 */
using System.Data;
using MySqlConnector;

namespace renroren.DBcon
{
    public class BoxClass
    {
        /// <summary>
        /// 查询结果第一行第一列，没有时为空字符串
        /// </summary>
        public static string GetSingleString(string sql)
        {
            DataTable dt = SqlOperate.DbOperate.getDataTable(sql);
            // A DBNull first cell also gives "", because DBNull.ToString returns an empty string.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 在一个事务中依次执行各条语句
        /// </summary>
        public static void ExcuteSqlOrPro(params string[] sqls)
        {
            using (MySqlConnection conn = new MySqlConnection(SqlOperate.DbOperate.ConnectionString))
            {
                conn.Open();
                using (MySqlTransaction tran = conn.BeginTransaction())
                {
                    foreach (string sql in sqls)
                    {
                        new MySqlCommand(sql, conn, tran).ExecuteNonQuery();
                    }
                    // If any statement throws, Commit is never reached, and disposing the
                    // uncommitted transaction rolls back the statements that already ran.
                    tran.Commit();
                }
            }
        }
    }
}
