/// <summary>
/// danwei 的摘要说明
/// </summary>
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;



using System.Web.UI;

using System.Data;
using DBUntiy;
using System.Web.Security;
using System.Web.UI.HtmlControls;

namespace renroren.xtshezhi
{
    public partial class danwei : System.Web.UI.Page
    {

        /// <summary>
        /// On the first request the table is loaded into Session["gridFY"] and page 1 is shown at
        /// three rows per page; on every postback the grid is rebound from that cached table at the
        /// page in LabCurrentPage, so it is filled before any button handler runs, and database
        /// changes appear only after DataAgain runs again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {

                PagedDataSource myPageDataSource = new PagedDataSource();//接收数据类型
                DataAgain();//调用方法

                myPageDataSource.AllowPaging = true; //是否允许分页
                // Session["gridFY"] was just set by DataAgain; this cast depends on that call
                // coming first.
                myPageDataSource.DataSource = ((DataTable)Session["gridFY"]).DefaultView;//将查询出来的数据读到PagedDataSource数据源中
                // Example: 7 rows at 3 per page give PageCount 3, with pages of 3, 3 and 1 rows.
                myPageDataSource.PageSize = 3;//每页显示的数据
                Session["PageSum"] = myPageDataSource.PageCount;
                Session["page"] = 0;
                gdv.DataSource = myPageDataSource;//将分页的数据绑定到GridView中
                gdv.PageSize = 3;//重新定义页面每页显示的记录
                gdv.DataBind();

                //总页数
                LabPageSum.Text = Convert.ToString(myPageDataSource.PageCount);
                //当前页数为第一页
                LabCurrentPage.Text = "1";
                //总页数大于1，下一页就enable
                if (myPageDataSource.PageCount > 1)
                {
                    // Only Next and Last are switched on here; First and Prev keep whatever state
                    // the markup gives them while page 1 is shown.
                    BtnNext.Enabled = true;
                    BtnLast.Enabled = true;
                }
                Session["xiaocaozuo"] = "0";



            }
            else
            {
                if (Session["gridFY"] != null)
                {
                    PagedDataSource source = new PagedDataSource();

                    source.DataSource = ((DataTable)Session["gridFY"]).DefaultView;
                    source.AllowPaging = true;
                    source.PageSize = gdv.PageSize;
                    // LabCurrentPage holds a 1-based page number, so 1 is subtracted to get the
                    // 0-based CurrentPageIndex.
                    source.CurrentPageIndex = Convert.ToInt32(LabCurrentPage.Text) - 1;
                    gdv.DataSource = source;
                    gdv.DataBind();
                }
            }
           
        }
        /// <summary>
        /// Reloads every tb_danwei row, highest id first, caches the table in Session["gridFY"] for
        /// the paging handlers and binds it unpaged to the grid; callers then rebind it with
        /// paging.
        /// </summary>
        private void DataAgain()
        {
            string sql = "select * from  tb_danwei  order by danweiid desc";
            DataTable oDT = DBHelper.GetTable(sql);
            Session["gridFY"] = oDT;
            gdv.DataSource = oDT;
            gdv.DataBind();
        }

        /// <summary>
        /// 直接跳到指定页GO
        /// </summary>
        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {

            PagedDataSource source = new PagedDataSource();
            DataTable table = (DataTable)Session["gridFY"];

            source.DataSource = table.DefaultView;
            source.AllowPaging = true;
            source.PageSize = gdv.PageSize;//第一个步骤都是一样的，都是设置datagrid的datasource
            LabPageSum.Text = "" + source.PageCount;
            /******************核心代码段**********************/

            int goPage;
            // Non-numeric input, or a page below 1 or above the total, keeps the current page;
            // e.g. with 3 pages, entering 5 or "abc" leaves the view where it was.
            if (!int.TryParse(GoPage.Text, out goPage) || (goPage > Convert.ToInt32(LabPageSum.Text)) || (goPage < 1))
            {
                source.CurrentPageIndex = Convert.ToInt32(LabCurrentPage.Text) - 1;

            }
            else
            {
                source.CurrentPageIndex = goPage - 1;


            }

            /*************************************************/
            ViewState["totpage"] = source.PageCount;

            LabCurrentPage.Text = "" + (source.CurrentPageIndex + 1);
            BtnFirst.Enabled = true;
            BtnPre.Enabled = true;
            BtnNext.Enabled = true;
            BtnLast.Enabled = true;

            // The two checks are independent, so with a single page (index 0 equals PageCount-1)
            // all four buttons end up disabled.
            if (source.CurrentPageIndex == 0)
            {
                BtnFirst.Enabled = false;
                BtnPre.Enabled = false;
            }
            if (source.CurrentPageIndex == (source.PageCount - 1))
            {
                BtnNext.Enabled = false;
                BtnLast.Enabled = false;
            }
            this.gdv.DataSource = source;
            this.gdv.DataBind();

        }

        /// <summary>
        /// 翻页按钮单击事件，对应4个按钮的Click
        /// </summary>
        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            PagedDataSource source = new PagedDataSource();
            DataTable table = (DataTable)Session["gridFY"];

            source.DataSource = table.DefaultView;
            source.AllowPaging = true;
            source.PageSize = gdv.PageSize;//第一个步骤都是一样的，都是设置datagrid的datasource
            int recordCount = source.DataSourceCount;//绑定业务表的记录数
            int pageCount = source.PageCount;//计算总页数

            LabPageSum.Text = "" + source.PageCount;
            /******************核心代码段**********************/
            //获取当前页数
            int currentPage = Convert.ToInt32(LabCurrentPage.Text);
            //获取要导向的页数
            switch (((ImageButton)sender).CommandName)
            {
                case "First":
                    currentPage = 1;
                    break;
                // Prev and Next move one page from the label's value; the button enabling below is
                // what keeps them from being pressed at either end.
                case "Prev":
                    currentPage = Convert.ToInt32(LabCurrentPage.Text) - 1;
                    break;
                case "Next":
                    currentPage = Convert.ToInt32(LabCurrentPage.Text) + 1;
                    break;
                // Last uses the total just written to LabPageSum from the current table, not a
                // value from an earlier request.
                case "Last":
                    currentPage = Convert.ToInt32(LabPageSum.Text);
                    break;
            }
            /*************************************************/
            //导航按钮的状态

            source.CurrentPageIndex = currentPage - 1;
            LabCurrentPage.Text = "" + (source.CurrentPageIndex + 1);
            BtnFirst.Enabled = true;
            BtnPre.Enabled = true;
            BtnNext.Enabled = true;
            BtnLast.Enabled = true;

            if (source.CurrentPageIndex == 0)
            {
                BtnFirst.Enabled = false;
                BtnPre.Enabled = false;
            }
            if (source.CurrentPageIndex == (source.PageCount - 1))
            {
                BtnNext.Enabled = false;
                BtnLast.Enabled = false;
            }
            this.gdv.DataSource = source;
            this.gdv.DataBind();

        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("danweiadd.aspx");
        }

        /// <summary>
        /// The selected row's key is passed to the edit page through Session["cx"] rather than the
        /// query string; with no row selected the click does nothing.
        /// </summary>
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            if (gdv.SelectedIndex >= 0 && gdv.SelectedIndex < gdv.DataKeys.Count)
            {
                Session["cx"] = gdv.DataKeys[gdv.SelectedIndex].Value.ToString();
                Response.Redirect("danweiedit.aspx");
            }
        }

        /// <summary>
        /// Deletion goes ahead only when Session["manager"] is "admin"; otherwise the click returns
        /// without a message.
        /// </summary>
        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            if (Convert.ToString(Session["manager"]) != "admin")
            {
                return;
            }
           

            if (gdv.SelectedIndex >= 0 && gdv.SelectedIndex < gdv.DataKeys.Count)
            {
                // The key is converted to an int before it is placed in the statement text.
                int danweiid = Convert.ToInt32(gdv.DataKeys[gdv.SelectedIndex].Value);
                string sql = "delete from tb_danwei where danweiid=" + danweiid;
                int a = DBHelper.Update(sql);
                if (a > 0)
                {
                    // After a successful delete the table is reloaded into the session cache and
                    // the First command is replayed, so the grid returns to page 1 with the button
                    // states recomputed; PagerButtonClick never reads the null event args.
                    DataAgain();
                    PagerButtonClick(BtnFirst, null);
                }
               
            }
        }
    }
}
