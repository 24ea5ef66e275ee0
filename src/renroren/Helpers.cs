/*
 * Small page helpers: raw DataTable reads on the ConnectionString database, a digits-only check,
 * offset paging over a table with page clamping, and registration of a client-side alert.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace renroren
{
    public class MyUtils
    {
        public static DataTable GetDataTable(string sql)
        {
            return SqlOperate.DbOperate.getDataTable(sql);
        }
    }

    public class EtherAction
    {
        /// <summary>
        /// 只含数字
        /// </summary>
        public static bool IsNumber(string text)
        {
            // Null counts as empty and gives false; "0012" gives true, while "-1" and "1.5" give
            // false.
            return Regex.IsMatch(text ?? "", "^[0-9]+$");
        }
    }

    public class shuju
    {
        /// <summary>
        /// 取table的第page页，where可带ORDER BY；ExtendedProperties中有当前页数（限定在1到总页数）与总页数
        /// </summary>
        public static DataTable GetPagerContentByTable(string table, string fields, int pageSize, int page, string where)
        {
            // Searching right to left finds the last "order by", and the text from there on is cut
            // off for the count query. For example, where " and a=1 order by id" is counted as "
            // and a=1".
            Match order = Regex.Match(where, @"order\s+by", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            string filter = order.Success ? where.Substring(0, order.Index) : where;
            int count = Convert.ToInt32(SqlOperate.DbOperate.getDataTable("select count(1) from " + table + " where 1=1 " + filter).Rows[0][0]);
            // Ceiling division with a minimum of one page: 41 rows at 20 per page give 3 pages,
            // and 0 rows give 1 page. page is then clamped, so page 9 reads page 3 and page 0
            // reads page 1.
            int pageSum = Math.Max(1, (count + pageSize - 1) / pageSize);
            page = Math.Min(Math.Max(page, 1), pageSum);
            DataTable dt = SqlOperate.DbOperate.getDataTable("select " + fields + " from " + table + " where 1=1 " + where + " limit " + (page - 1) * pageSize + "," + pageSize);
            dt.ExtendedProperties["当前页数"] = page;
            dt.ExtendedProperties["总页数"] = pageSum;
            return dt;
        }
    }

    public class JavaScript
    {
        public static void ShowAlert(System.Web.UI.Page page, string msg)
        {
            // The key is always "alert", so a second call in the same request is not registered
            // again.
            page.ClientScript.RegisterStartupScript(page.GetType(), "alert", "alert('" + msg + "');", true);
        }
    }
}
