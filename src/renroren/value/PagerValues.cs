/*
 * Builds one DataSet named after title from two queries on the ConnectionString database: the
 * selected rows, then a count of all rows matching the same where.
 */
using System.Data;

namespace renroren.value
{
    public class PagerValues
    {
        /// <summary>
        /// 表0为table中符合where（以" and"开头）的行，按order排序，pageSize大于0时只取第pageIndex页（从0起）；表1为总行数
        /// </summary>
        public static DataSet GetData(string title, string table, string key, string order, string where, int pageIndex, int pageSize)
        {
            string sql = "select * from " + table + " where 1=1" + where + " order by " + order;
            if (pageSize > 0)
            {
                // pageIndex counts from 0, so pageIndex 2 with pageSize 10 gives "limit 20,10". A
                // pageSize of 0 or less returns every matching row.
                sql += " limit " + pageIndex * pageSize + "," + pageSize;
            }
            DataSet ds = new DataSet(title);
            ds.Tables.Add(SqlOperate.DbOperate.getDataTable(sql));
            ds.Tables.Add(SqlOperate.DbOperate.getDataTable("select count(1) from " + table + " where 1=1" + where));
            return ds;
        }
    }
}
