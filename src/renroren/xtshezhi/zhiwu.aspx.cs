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
            dbody query = new dbody();
            // Every session key read here must already exist, including py, which this page never
            // sets; a missing key makes ToString throw before any query runs.
            query.yuangong_id1 = Session["yuangonghao"].ToString();
            query.danwei_id = Session["danwei_id"].ToString();
            query.sheji = Session["shejiid"].ToString();
            query.cehua = Session["cehuamc"].ToString();
            query.zizhu = Session["zizhumc"].ToString();
            query.shebei = Session["shebeimc"].ToString();
            query.zhanzuo = Session["zhanzuomc"].ToString();
            query.zhiwu = Session["zhiwumc"].ToString();
            query.qingshan = Session["qingshanmc"].ToString();
            query.shezhi = Session["shezhimc"].ToString();
            query.txb_chakan = Session["txb_chakandx"].ToString();
            query.txb_xiugai = Session["txb_xiugaidx"].ToString();
            query.txb_shanchu = Session["txb_shanchudx"].ToString();
            query.zd = Session["zd"].ToString();
            query.px = Session["px"].ToString();
            query.yhmc = Session["yhmc"].ToString();
            query.page = int.Parse(Session["page"].ToString());
            query.py = Session["py"].ToString();
            // A null result leaves the grid, the page labels and the pager buttons unchanged.
            dbody result = dbody.GetZhiwuPage(query);
            if (result != null)
            {
                if (result.ds != null)
                {
                    ds.Merge(result.ds.Tables[0]);
                    gdv.DataSource = ds;
                    gdv.DataBind();
                }
                else
                {
                    gdv.DataSource = null;
                    gdv.DataBind();
                }
                string sql = "select count(1) from world.v_zhiwu A left join ydp_user B ON A.UID=B.id WHERE A.danwei='" + SqlText(query.danwei_id) + "' AND A.cehua='" + SqlText(query.cehua) + "' AND A.zizhu='" + SqlText(query.zizhu) + "' AND A.shebei='" + SqlText(query.shebei) + "' AND A.zhanzuo='" + SqlText(query.zhanzuo) + "'";
                // Empty filters add a LIKE '%' test on the A column, which still drops rows where
                // that column is NULL; set filters compare the value exactly.
                if (string.IsNullOrEmpty(query.zhiwu))
                {
                    sql = sql + " AND A.UID LIKE '%'";
                }
                else
                {
                    sql = sql + " AND  A.UID='" + SqlText(query.zhiwu) + "' ";
                }
                if (string.IsNullOrEmpty(query.qingshan))
                {
                    sql = sql + " AND A.qingshanid LIKE '%'";
                }
                else
                {
                    sql = sql + " AND  B.qingshanid = '" + SqlText(query.qingshan) + "' ";
                }
                if (string.IsNullOrEmpty(query.shezhi))
                {
                    sql = sql + " AND A.shezhiid LIKE '%'";
                }
                else
                {
                    sql = sql + " AND  B.shezhiid = '" + SqlText(query.shezhi) + "' ";
                }
                // Sort text is spliced in unquoted, so it is used only when field plus direction
                // are word or dot characters, optionally followed by asc or desc; otherwise the
                // order is descending 编号.
                if (query.zd != "" && Regex.IsMatch(query.zd + query.px, @"^[\w\.]+(\s+(asc|desc))?\s*$", RegexOptions.IgnoreCase))
                {
                    sql = sql + " order by " + query.zd + query.px + "";
                }
                else
                {
                    sql += " order by 编号 Desc";
                }
                // The pager handlers read the current page back from this label rather than from
                // session.
                LabCurrentPage.Text = Convert.ToInt32(Session["page"]).ToString();
                DataTable dataTable = DbHelperMySQL.Query(sql).Tables[0];
                int recordCount = int.Parse(dataTable.Rows[0][0].ToString());
                // Ceiling division: 45 rows at 20 per page gives (45 + 19) / 20 = 3 pages, and 0
                // rows gives 0 pages.
                LabPageSum.Text = (recordCount + int.Parse(TxtPageSize.Text) - 1) / int.Parse(TxtPageSize.Text) + "";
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
            int page;
            // Only whole numbers from 1 to the last computed total are accepted; anything else
            // clears the box, refocuses it and writes an alert script into the response.
            if (int.TryParse(GoPage.Text, out page) && page >= 1 && page <= Convert.ToInt32(LabPageSum.Text))
            {
                Session["page"] = page;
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
            int currentPage = Convert.ToInt32(LabCurrentPage.Text);
            int pageSum = Convert.ToInt32(LabPageSum.Text);
            switch (commandName)
            {
                case "first":
                    Session["page"] = 1;
                    BindGrid();
                    break;
                case "pre":
                    Session["page"] = currentPage - 1;
                    BindGrid();
                    break;
                case "next":
                    Session["page"] = currentPage + 1;
                    BindGrid();
                    break;
                case "last":
                    Session["page"] = pageSum;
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
