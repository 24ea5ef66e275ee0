/*
 * Lists job-position records for the signed-in unit one page at a time, with paging driven by
 * session state. Page_Load resets the sort, filter and page keys once. BindGrid then reads those
 * keys and the login values from session, fetches the current page through dbody.GetZhiwuPage, and
 * runs its own count query to set the page total and the pager buttons. The go-to and pager
 * handlers only change Session["page"] and call BindGrid again, reading the labels it last wrote.
 */
using renroren.DAO;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace renroren.xtshezhi
{
    public partial class zhiwu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Sort field, sort direction and name filter start empty, so BindGrid uses the
                // default order and no name filter.
                Session["zd"] = "";
                Session["px"] = "";
                Session["yhmc"] = "";
                Session["page"] = 1;
                // The page size is read back from this box on every bind, so it must hold a
                // positive integer or the page-count parse or division fails.
                TxtPageSize.Text = "20";
                BindGrid();
            }
        }
        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal,
        /// e.g. O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }
        private void BindGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("编号", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("员工工号", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("班组职务", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("班次", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("生效日期", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("修改时间", Type.GetType("System.String")));
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            dbody dbody1 = new dbody();
            // Every session key read here must already exist, including py, which this page never
            // sets; a missing key makes ToString throw before any query runs.
            dbody1.yuangong_id1 = Session["yuangonghao"].ToString();
            dbody1.danwei_id = Session["danwei_id"].ToString();
            dbody1.sheji = Session["shejiid"].ToString();
            dbody1.cehua = Session["cehuamc"].ToString();
            dbody1.zizhu = Session["zizhumc"].ToString();
            dbody1.shebei = Session["shebeimc"].ToString();
            dbody1.zhanzuo = Session["zhanzuomc"].ToString();
            dbody1.zhiwu = Session["zhiwumc"].ToString();
            dbody1.qingshan = Session["qingshanmc"].ToString();
            dbody1.shezhi = Session["shezhimc"].ToString();
            dbody1.txb_chakan = Session["txb_chakandx"].ToString();
            dbody1.txb_xiugai = Session["txb_xiugaidx"].ToString();
            dbody1.txb_shanchu = Session["txb_shanchudx"].ToString();
            dbody1.zd = Session["zd"].ToString();
            dbody1.px = Session["px"].ToString();
            dbody1.yhmc = Session["yhmc"].ToString();
            dbody1.page = int.Parse(Session["page"].ToString());
            dbody1.py = Session["py"].ToString();
            // A null result leaves the grid, the page labels and the pager buttons unchanged.
            dbody dbody2 = dbody.GetZhiwuPage(dbody1);
            if (dbody2 != null)
            {
                if (dbody2.ds != null)
                {
                    ds.Merge(dbody2.ds.Tables[0]);
                    gdv.DataSource = ds;
                    gdv.DataBind();
                }
                else
                {
                    gdv.DataSource = null;
                    gdv.DataBind();
                }
                string sql = "select count(1) from world.v_zhiwu A left join ydp_user B ON A.UID=B.id WHERE A.danwei='" + SqlText(dbody1.danwei_id) + "' AND A.cehua='" + SqlText(dbody1.cehua) + "' AND A.zizhu='" + SqlText(dbody1.zizhu) + "' AND A.shebei='" + SqlText(dbody1.shebei) + "' AND A.zhanzuo='" + SqlText(dbody1.zhanzuo) + "'";
                // Empty filters add a LIKE '%' test on the A column, which still drops rows where
                // that column is NULL; set filters compare the value exactly.
                if (string.IsNullOrEmpty(dbody1.zhiwu))
                {
                    sql = sql + " AND A.UID LIKE '%'";
                }
                else
                {
                    sql = sql + " AND  A.UID='" + SqlText(dbody1.zhiwu) + "' ";
                }
                if (string.IsNullOrEmpty(dbody1.qingshan))
                {
                    sql = sql + " AND A.qingshanid LIKE '%'";
                }
                else
                {
                    sql = sql + " AND  B.qingshanid = '" + SqlText(dbody1.qingshan) + "' ";
                }
                if (string.IsNullOrEmpty(dbody1.shezhi))
                {
                    sql = sql + " AND A.shezhiid LIKE '%'";
                }
                else
                {
                    sql = sql + " AND  B.shezhiid = '" + SqlText(dbody1.shezhi) + "' ";
                }
                // Sort text is spliced in unquoted, so it is used only when field plus direction
                // are word or dot characters, optionally followed by asc or desc; otherwise the
                // order is descending 编号.
                if (dbody1.zd != "" && Regex.IsMatch(dbody1.zd + dbody1.px, @"^[\w\.]+(\s+(asc|desc))?\s*$", RegexOptions.IgnoreCase))
                {
                    sql = sql + " order by " + dbody1.zd + dbody1.px + "";
                }
                else
                {
                    sql += " order by 编号 Desc";
                }
                // The pager handlers read the current page back from this label rather than from
                // session.
                LabCurrentPage.Text = Convert.ToInt32(Session["page"]).ToString();
                DataTable dataTable = DbHelperMySQL.Query(sql).Tables[0];
                int num = int.Parse(dataTable.Rows[0][0].ToString());
                // Ceiling division: 45 rows at 20 per page gives (45 + 19) / 20 = 3 pages, and 0
                // rows gives 0 pages.
                LabPageSum.Text = (num + int.Parse(TxtPageSize.Text) - 1) / int.Parse(TxtPageSize.Text) + "";
                if (Convert.ToInt32(Session["page"]) <= 1)
                {
                    BtnPre.Enabled = false;
                    BtnFirst.Enabled = false;
                }
                else
                {
                    BtnPre.Enabled = true;
                    BtnFirst.Enabled = true;
                }
                // With 0 pages, page 1 is already at or past the total, so next and last are
                // disabled as well.
                if (Convert.ToInt32(Session["page"]) >= Convert.ToInt32(LabPageSum.Text))
                {
                    BtnNext.Enabled = false;
                    BtnLast.Enabled = false;
                }
                else
                {
                    BtnNext.Enabled = true;
                    BtnLast.Enabled = true;
                }
            }
        }
        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
            int num;
            // Only whole numbers from 1 to the last computed total are accepted; anything else
            // clears the box, refocuses it and writes an alert script into the response.
            if (int.TryParse(GoPage.Text, out num) && num >= 1 && num <= Convert.ToInt32(LabPageSum.Text))
            {
                Session["page"] = num;
                BindGrid();
            }
            else
            {
                GoPage.Text = "";
                GoPage.Focus();
                Response.Write("<script>alert('不存在该页 !')</script>");
            }
        }
        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            ImageButton imageButton = (ImageButton)sender;
            string commandName = imageButton.CommandName;
            // Previous and next step by one from the displayed page without bounds checks, relying
            // on BindGrid having disabled those buttons at either end; unknown command names do
            // nothing.
            int num = Convert.ToInt32(LabCurrentPage.Text);
            int num2 = Convert.ToInt32(LabPageSum.Text);
            switch (commandName)
            {
                case "first":
                    Session["page"] = 1;
                    BindGrid();
                    break;
                case "pre":
                    Session["page"] = num - 1;
                    BindGrid();
                    break;
                case "next":
                    Session["page"] = num + 1;
                    BindGrid();
                    break;
                case "last":
                    Session["page"] = num2;
                    BindGrid();
                    break;
            }
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("zhiwuadd.aspx");
        }
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            // The section name goes into session before the redirect, so it is there when the
            // target page loads.
            Session["zhongwenlm"] = "职务设置";
            Response.Redirect("xtsz_bj.aspx");
        }
        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            Session["zhongwenlm"] = "职务设置";
            Response.Redirect("xtsz_sc.aspx");
        }
    }
}
