/*
 * Code-behind for a repair-record search page. On the first load it fills the category and handler
 * drop-downs, sets an empty query and binds the grid. Later clicks page through results, reset the
 * filters, rebind, or stream the matches as a text download. Paging keeps no fields: the current
 * page and total page count live in labels and the page size in a text box, so every navigation
 * reads those controls again. The export builds its filter from the same controls the grid uses,
 * so a download reflects the filters shown on screen.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Data.SqlClient;
using count;
using System.Text;
using weixiuclass;
using System.Web.Script.Serialization;

namespace renroren.weixiu
{
    public partial class weixiu : System.Web.UI.Page {

        /// <summary>
        /// Setup runs only on the first request. On postbacks the drop-down selections and pager
        /// labels come back through view state, and rebinding here would reset them before any
        /// click handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) { if (!IsPostBack)
            {

                ddlzichanfenleiid_bind();

                ddljingshouren_bind();
                initquery("", "");
                bind();
                


            }
        }
        private void pageinit() {

        }
        protected void ButtonGo_Click(object sender, ImageClickEventArgs e) {

            // ButtonGo itself is passed as sender, so a handler that switches on the sender's
            // CommandName acts on ButtonGo's command rather than on "First".
            BtnFirst_Click(sender, e);

        }
        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            ImageButton thisPageBtn = (ImageButton)sender;
            // The total page count is parsed from the label on each click. A blank or non-numeric
            // label throws FormatException before any button is handled.
            int pageSum = int.Parse(LabPageSum.Text.Trim());//获取总页数
            // The CommandName set on each pager button picks the branch. An unknown name matches
            // no case and leaves the grid as it is.
            switch (thisPageBtn.CommandName)
            {
                case "First":
                    //首页→转到第1页
                    if (Convert.ToInt32(LabCurrentPage.Text.Trim()) == 1)
                    {
                        showmsg("当前为第一页", "tanchuang2");
                        return;
                    }
                    // Page size is read again from TxtPageSize on every click, so a new value
                    // typed there applies on the next navigation. Non-numeric text throws.
                    bind(1, Convert.ToInt32(TxtPageSize.Text.Trim()));

                    break;
                case "Prev":
                    //上一页→则取“当前页”属性值并减1
                    if (GetCurrentPage() <= 1)
                    {
                        showmsg("已经为第一页", "tanchuang2");
                        return;

                    }
                    bind(GetCurrentPage() - 1, Convert.ToInt32(TxtPageSize.Text.Trim()));

                    break;
                case "Next":
                    //下一页→则取“当前页”属性值并加1
                    if (GetCurrentPage() >= pageSum)
                    {
                        showmsg("当前已经为最后一页", "tanchuang2");

                        return;
                    }
                    bind(GetCurrentPage() + 1, Convert.ToInt32(TxtPageSize.Text.Trim()));

                    break;
                case "Last":
                    //尾页→则取“总页数”属性值直接转到那页
                    if (Convert.ToInt32(LabCurrentPage.Text.Trim()) == pageSum)
                    {
                        showmsg("当前为最后一页", "tanchuang2");

                        return;
                    }
                    bind(pageSum, Convert.ToInt32(TxtPageSize.Text.Trim()));

                    break;
                case "Go":
                    // Only 1 through the total is accepted. With 5 pages, "6", "0" or text that is
                    // not a number shows the error and keeps the grid, while "3" binds page 3.
                    int go;
                    if (!int.TryParse(GoPage.Text.Trim(), out go) || go > pageSum || go < 1)
                    {
                        showmsg("你输入的页数有误", "tanchuang2");
                    }
                    else
                    {
                        bind(go, Convert.ToInt32(TxtPageSize.Text.Trim()));
                    }



                    break;
            }//跳到页数
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The drop-downs are rebound before their Text is cleared, so the blank selection
            // applies to the fresh item list.
            ddlzichanfenleiid_bind();

            ddljingshouren_bind();        

            // Clears the asset text and both selections; the two date boxes keep their values.
            txtzichan.Text = "";
            ddljingshouren.Text = "";
            ddlzichanfenleiid.Text = "";


            // Resets the query with empty arguments, the same call Page_Load makes on first entry.
            initquery("", "");

        }

        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {

            // Only shows a message. This handler changes no control value.
            showmsg("除json数据外，页面值恢复为新建进入的状态", "tanchuang3");
        }

        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            ((renroren.Page)Master).PageBg();
            // Flush sends whatever PageBg has written so far to the client right away.
            Response.Flush();
        }
        /// <summary>
        /// Returning without calling the base skips its check that a control renders inside a
        /// server-side form. Rendering such a control to another writer then does not throw
        /// HttpException.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            return;
        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {

            // The result code from validationexcel.validate() selects the message in exportexcel.
            // The title is passed as a single space.
            exportexcel(" ", validationexcel.validate());
        }

        private void exportexcel(string title, string result) {
            string msg = "";
            // Maps the codes "ok", "datanull" and "error" to message texts. Any other code leaves
            // msg empty.
            switch (result)
            {
                case "ok":
                    msg = "所有数据加载，操作导出成功";
                    break;
                case "datanull":
                    msg = "无可导出的数据，导出失败";
                    break;
              

                case "error":
                    msg = "系统错误，操作导出失败";
                    break;
            }
            if (result != "ok")
            {
                showmsg(msg, "tanchuang2");
                return;
            }

            StringBuilder strapend = new StringBuilder("");
            // Output stays buffered until Response.End, so with no rows the download headers and
            // heading row can still be cleared.
            Response.BufferOutput = true;
            Response.AddHeader("Content-Disposition", "attachment;filename=data.xls");
            Response.ContentType = "application/ms-excel";
            // The heading row is tab-separated, with a tab after each name, and ends with "\n".
            string colHeaders = "资产编号" + "\t";
            colHeaders += "故障时间" + "\t";
            colHeaders += "故障原因" + "\t";
            colHeaders += "故障后处理情况" + "\t";
            colHeaders += "建议然官方修" + "\t";
            colHeaders += "还需购入新机" + "\t";
            colHeaders += "晶寿人" + "\t";
            colHeaders += "处理时间" + "\t";
            colHeaders += "提交人" + "\t";
            Response.Write(colHeaders + "\n");


            zichanweixiutable zichanweixiutable = new zichanweixiutable();
                    zichanweixiutablekit kit = new zichanweixiutablekit();
                    // Category and handler are set only when a non-empty value is selected;
                    // otherwise they keep zichanweixiutable's starting values. int.Parse throws if
                    // the selected value is not an integer.
                    if (ddlzichanfenleiid.SelectedValue != "")
                    {
                        zichanweixiutable.zichanfenleiid = int.Parse(ddlzichanfenleiid.SelectedValue);

                    }
                    zichanweixiutable.zichan = txtzichan.Text;

                    if (ddljingshouren.SelectedValue != "")
                    {
                        zichanweixiutable.jingshouren = int.Parse(ddljingshouren.SelectedValue);
                    }          

                    // Both date boxes are passed as raw text to queryzichanweixiu.
                    zichanweixiutable.shijian1 = txtshijian1.Text;
                    zichanweixiutable.shijian2 = txtshijian2.Text;



                    DataTable dt = kit.queryzichanweixiu(zichanweixiutable);
            if (dt.Rows.Count > 0) { 


            // Each field is followed by a tab, as in the heading row, and each row ends with
            // "\r\n". Columns are written in the table's own order, so reordering the query's
            // columns reorders the output.
            foreach (DataRow dr in dt.Rows)
            {
                int m=0; 
                while (m < dt.Columns.Count)
                {
                    switch (m) {
                        // Column 3 is blanked when column 0's text is "0". Example: a row whose
                        // column 0 is "0" writes just a tab here; with "5" it writes column 3's
                        // value followed by a tab.
                        case 3:
                            if (dr[0].ToString() != "0")
                            {
                                strapend.Append(dr[m].ToString() + "\t");
                            }
                            else {
                                strapend.Append("\t");
                            }
                            break;
                        // The same test on column 0 applies here: "0" writes "处理中" in place of
                        // column 7's value.
                        case 7:
                            if (dr[0].ToString() != "0")
                            {
                                strapend.Append(dr[m].ToString() + "\t");
                            }
                            else {
                                strapend.Append("处理中\t");
                            }
                            break;
                        default:
                            strapend.Append(dr[m].ToString() + "\t");
                            break;

                    }
                   
                    m++;
                }
                strapend.Append("\r\n");
            }

            Response.Write(strapend);

            // Response.End ends the request with ThreadAbortException, so no page markup is added
            // to the download.
            Response.End();
            }
            else
            {
                // With no rows, the download headers and heading row are cleared and a message is
                // shown instead.
                Response.ClearHeaders();
                Response.ClearContent();
                showmsg("无可导出的数据", "tanchuang2");
            }
        }

        protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
        {
            // Rebinds with bind()'s parameterless form, the same call Page_Load makes.
            bind();
        }

        private void ddlzichanfenleiid_bind()
        {
            weixiuedit.bindddl(ddlzichanfenleiid, "select Zichanfenleiid,ZichanfenleiName from zichanfenlei order by id", "ZichanfenleiName", "Zichanfenleiid");
            ddlzichanfenleiid.Items.Insert(0, new ListItem("", ""));
        }

        private void ddljingshouren_bind()
        {
            weixiuedit.bindddl(ddljingshouren, "select ID,Name from tblAdminUser order by ID", "Name", "ID");
            ddljingshouren.Items.Insert(0, new ListItem("", ""));
        }

        /// <summary>
        /// 当前页与每页条数回到初始值，空时为1和10
        /// </summary>
        private void initquery(string page, string pageSize)
        {
            LabCurrentPage.Text = page == "" ? "1" : page;
            TxtPageSize.Text = pageSize == "" ? "10" : pageSize;
        }

        private void bind()
        {
            bind(1, Convert.ToInt32(TxtPageSize.Text.Trim()));
        }

        /// <summary>
        /// 按界面上的条件查询维修记录，绑定第page页
        /// </summary>
        private void bind(int page, int pageSize)
        {
            zichanweixiutable t = new zichanweixiutable();
            if (ddlzichanfenleiid.SelectedValue != "") t.zichanfenleiid = int.Parse(ddlzichanfenleiid.SelectedValue);
            t.zichan = txtzichan.Text;
            if (ddljingshouren.SelectedValue != "") t.jingshouren = int.Parse(ddljingshouren.SelectedValue);
            t.shijian1 = txtshijian1.Text;
            t.shijian2 = txtshijian2.Text;
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = new zichanweixiutablekit().queryzichanweixiu(t).DefaultView;
            pds.AllowPaging = true;
            pds.PageSize = pageSize;
            pds.CurrentPageIndex = page - 1;
            gdv.DataSource = pds;
            gdv.DataBind();
            LabCurrentPage.Text = page.ToString();
            LabPageSum.Text = pds.PageCount.ToString();
        }

        private int GetCurrentPage()
        {
            return Convert.ToInt32(LabCurrentPage.Text.Trim());
        }

        protected void BtnFirst_Click(object sender, ImageClickEventArgs e)
        {
            PagerButtonClick(sender, e);
        }

        private void showmsg(string msg, string key)
        {
            ClientScript.RegisterStartupScript(GetType(), key, "alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');", true);
        }
    }
}
