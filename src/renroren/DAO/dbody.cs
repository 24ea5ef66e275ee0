/*
 * Checks department and unit numbers for emptiness and reuse, inserts new departments and units,
 * and reads one 20-row page of the position view, all through DbHelperMySQL. dbody serves as both
 * input and result: callers fill its string fields, and each static method returns a new dbody
 * whose msg or ds holds the outcome. djbsid and djdwid hand their check to dbody.CheckId and store
 * its message on the object they were given.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace renroren.DAO
{
    /// <summary>
    /// 部门编号检查
    /// </summary>
    public class djbsid
    {
        public string id;
        public string bmmc;
        public string msg;

        /// <summary>
        /// 编号为空或已被使用时返回带原因的对象，否则返回null
        /// </summary>
        public static djbsid CheckId(djbsid d)
        {
            d.msg = dbody.CheckId("tb_bumen", d.id);
            return d.msg == null ? null : d;
        }
    }

    /// <summary>
    /// 单位编号检查
    /// </summary>
    public class djdwid
    {
        public string id;
        public string dwmc;
        public string msg;

        public static djdwid CheckId(djdwid d)
        {
            d.msg = dbody.CheckId("tb_danwei", d.id);
            return d.msg == null ? null : d;
        }
    }

    public class dbody
    {
        public string txtbianhao, txtbumen, txtdanwei;
        public string yuangong_id1, danwei_id, sheji, cehua, zizhu, shebei, zhanzuo, zhiwu, qingshan, shezhi;
        public string txb_chakan, txb_xiugai, txb_shanchu, zd, px, yhmc, py;
        public int page;
        public DataSet ds;
        public string msg;

        /// <summary>
        /// The table name is joined into the SQL text and the id is bound as a parameter. The
        /// result is null when the id is free: for id "01" with no row whose bianhao is "01",
        /// count(1) is 0, so the method returns null.
        /// </summary>
        internal static string CheckId(string table, string id)
        {
            if (string.IsNullOrEmpty(id))
                return "编号不能为空！";
            DataSet ds = DbHelperMySQL.Query("select count(1) from " + table + " where bianhao=@id", new MySqlParameter("@id", id));
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0 ? "该编号已存在！" : null;
        }

        /// <summary>
        /// Any exception from the insert is caught and turned into msg, so callers learn of a
        /// failure only by reading the returned object's msg.
        /// </summary>
        private static dbody Add(string sql, string bianhao, string mc)
        {
            dbody d = new dbody();
            try
            {
                DbHelperMySQL.ExecuteSql(sql, new MySqlParameter("@bianhao", bianhao), new MySqlParameter("@mc", mc));
                d.msg = "添加成功";
            }
            catch (Exception ex)
            {
                d.msg = "添加失败：" + ex.Message;
            }
            return d;
        }

        public static dbody AddBumen(dbody d)
        {
            return Add("insert into tb_bumen (bianhao, bmmc) values (@bianhao, @mc)", d.txtbianhao, d.txtbumen);
        }

        public static dbody AddDanwei(dbody d)
        {
            return Add("insert into tb_danwei (bianhao, dwmc) values (@bianhao, @mc)", d.txtbianhao, d.txtdanwei);
        }

        /// <summary>
        /// 职务的一页（每页20条），条件与排序同zhiwu页的计数查询
        /// </summary>
        public static dbody GetZhiwuPage(dbody d)
        {
            // An empty zhiwu, qingshan or shezhi filter becomes LIKE '%' on A's column, which
            // matches every non-null value but drops rows where that column is NULL. A filter that
            // is set compares A.UID or B's column with its parameter. All eight filter parameters
            // are bound below whether the SQL uses them or not.
            string sql = "select cast(A.编号 as char) 编号,A.员工工号,A.班组职务,A.班次,cast(A.生效日期 as char) 生效日期,cast(A.修改时间 as char) 修改时间 from world.v_zhiwu A left join ydp_user B ON A.UID=B.id"
                + " WHERE A.danwei=@danwei AND A.cehua=@cehua AND A.zizhu=@zizhu AND A.shebei=@shebei AND A.zhanzuo=@zhanzuo"
                + (string.IsNullOrEmpty(d.zhiwu) ? " AND A.UID LIKE '%'" : " AND A.UID=@zhiwu")
                + (string.IsNullOrEmpty(d.qingshan) ? " AND A.qingshanid LIKE '%'" : " AND B.qingshanid=@qingshan")
                + (string.IsNullOrEmpty(d.shezhi) ? " AND A.shezhiid LIKE '%'" : " AND B.shezhiid=@shezhi");
            // zd+px is used only when it forms one identifier made of word characters and dots,
            // optionally followed by asc or desc. For example, zd "A.班次" with px " desc" passes,
            // while text containing commas or a second word falls back to A.编号 Desc.
            if (d.zd != "" && Regex.IsMatch(d.zd + d.px, @"^[\w\.]+(\s+(asc|desc))?\s*$", RegexOptions.IgnoreCase))
                sql += " order by " + d.zd + d.px;
            else
                sql += " order by A.编号 Desc";
            sql += " limit @skip, 20";
            dbody r = new dbody();
            // @skip is (page-1)*20 with a floor of 0: page 3 skips 40 rows, and page 0 or a
            // negative page reads the first 20 rows.
            r.ds = DbHelperMySQL.Query(sql, new MySqlParameter("@danwei", d.danwei_id), new MySqlParameter("@cehua", d.cehua),
                new MySqlParameter("@zizhu", d.zizhu), new MySqlParameter("@shebei", d.shebei), new MySqlParameter("@zhanzuo", d.zhanzuo),
                new MySqlParameter("@zhiwu", d.zhiwu), new MySqlParameter("@qingshan", d.qingshan), new MySqlParameter("@shezhi", d.shezhi),
                new MySqlParameter("@skip", Math.Max(d.page - 1, 0) * 20));
            // 与zhiwu页的表同名且各列为字符串，Merge时并入其中
            r.ds.Tables[0].TableName = "Table1";
            return r;
        }
    }
}
