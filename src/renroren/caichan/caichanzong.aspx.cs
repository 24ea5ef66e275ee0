/*
 * Lists the signed-in user's assigned assets in a grid with manual paging, and exports the same
 * list as a spreadsheet download. Page_Load checks the session and sets a default page size. Bind
 * queries, pages and binds the rows, then updates the labels and pager buttons. The pager handlers
 * only change the LabCurrentPage label and the session page size before calling Bind again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace renroren.caichan
{
    public partial class caichanzong : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["userid"] == null)
                Response.Redirect("../Login.aspx");
            // Page size is kept per session; 15 applies until the page-size box supplies another
            // value.
            if (Session["caichanzong"] == null)
                Session["caichanzong"] = 15;
            if (!IsPostBack)
            {
                Bind();
            }

        }

        private void Bind()
        {
            PagedDataSource pds = new PagedDataSource();
            // Rows are the assets whose baoxiuyuan matches the session user name; single quotes in
            // that name are doubled so it stays inside the SQL string literal.
            pds.DataSource = MyUtils.GetDataTable("select ZichanfenleiName,xlmingcheng,pinpai,xinghao,baoxiuyuan,tel,qida,biao,baosun,beizhu,guige,chang,cai,fen,weixin,c.ls,count,d.zd from zichanxinxi a,zichanfenlei b,dwdzd c,xmxl d,rygw e where a.Zichanfenleiid = b.Zichanfenleiid and a.baoxiuyuan=c.xm and d.xmid=a.id and e.gwid = c.gwid and e.ls=c.ls and c.xm='"+Convert.ToString(Session["userxm"]).Replace("'", "''")+"' order by d.id").DefaultView;



            pds.AllowPaging = true;
            pds.PageSize = int.Parse(Session["caichanzong"].ToString());
            int cPage;
            // A requested page past the end is clamped: page 7 with 3 pages gives index 2, and
            // with no rows Max keeps the index at 0; zero or unparsable text leaves the first
            // page.
            if (int.TryParse(LabCurrentPage.Text, out cPage) && cPage > 0)
                pds.CurrentPageIndex = Math.Min(cPage, Math.Max(pds.PageCount, 1)) - 1;

            gdv.DataSource = pds;
            gdv.DataBind();
            // Rewritten to the page actually shown, so later pager clicks start from it.
            LabCurrentPage.Text = (pds.CurrentPageIndex + 1).ToString();
            LabPageSum.Text = pds.PageCount.ToString();


            BtnFirst.Enabled = !pds.IsFirstPage;
            BtnPre.Enabled = !pds.IsFirstPage;
            BtnNext.Enabled = !pds.IsLastPage;
            BtnLast.Enabled = !pds.IsLastPage;

        }

        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
            // A null sender selects the go branch in PagerButtonClick.
            PagerButtonClick(null, null);
        }

        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            // Starts from the page Bind last showed; Bind clamps the result, so BtnPre on page 1
            // yields 0 and stays on the first page.
            int cPage = int.Parse(LabCurrentPage.Text);
            string argument = (sender == null) ? "go" : ((Control)sender).ID;
            switch (argument)
            {
                case "BtnFirst":
                    cPage = 1;
                    break;
                case "BtnPre":
                    cPage--;
                    break;
                case "BtnNext":
                    cPage++;
                    break;
                case "BtnLast":
                    cPage = int.Parse(LabPageSum.Text);
                    break;
                case "go":
                    //只有在这种方式时才触发GO,即输入了GO的页数
                    if (GoPage.Text.Trim() != "" && EtherAction.IsNumber(GoPage.Text.Trim()))
                        cPage = int.Parse(GoPage.Text);
                    break;
                default:
                    cPage = 1;
                    break;
            }

            // The new size is stored before rebinding, so the page number is applied with the new
            // size.
            if (TxtPageSize.Text.Trim() != "" && EtherAction.IsNumber(TxtPageSize.Text.Trim()))
                Session["caichanzong"] = TxtPageSize.Text;
            LabCurrentPage.Text = cPage.ToString();
            //重新绑定
            Bind();
        }

        /// <summary>
        /// Empty so that rendering the grid outside a server form during the export does not throw.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            PagedDataSource pds = new PagedDataSource();
            // Same query as Bind, but this PagedDataSource has paging off, so every row is
            // exported.
            pds.DataSource = MyUtils.GetDataTable("select ZichanfenleiName,xlmingcheng,pinpai,xinghao,baoxiuyuan,tel,qida,biao,baosun,beizhu,guige,chang,cai,fen,weixin,c.ls,count,d.zd from zichanxinxi a,zichanfenlei b,dwdzd c,xmxl d,rygw e where a.Zichanfenleiid = b.Zichanfenleiid and a.baoxiuyuan=c.xm and d.xmid=a.id and e.gwid = c.gwid and e.ls=c.ls and c.xm='" + Convert.ToString(Session["userxm"]).Replace("'", "''") + "' order by d.id").DefaultView;

            string fileName = "示例站资产资料" + DateTime.Now.ToString("yyyyMMddHHmmss");
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/unknown";
            // The timestamped name is URL-encoded so its non-ASCII characters survive in the
            // header.
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(fileName, System.Text.Encoding.UTF8) + ".xls");
            // Excel style that formats cells with the text class as plain text.
            string style = @"<style> .text {mso-number-format:\@; } </style> ";
            gdv.AllowPaging = false;
            gdv.DataSource = pds;
            gdv.DataBind();
            gdv.RenderControl(new HtmlTextWriter(Response.Output));
            HttpContext.Current.Response.Write(style);
            // Ends the response so the rest of the page is not appended to the download.
            HttpContext.Current.Response.End();
        }



        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            // Only checks the session name; nothing else happens when it is present.
            if (Session["userxm"] == null)
                Response.Redirect("../Login.aspx");
            
        }
    }
}
