/*
 * Lists every row of the zhiwu table in the gdv grid and offers buttons that open related pages in
 * popup windows. The data is fetched through SqlHelper only on the first request and is not
 * re-queried on postbacks. The paging controls and BindGrid have empty bodies, so the first,
 * previous, next, last and go-to-page buttons do nothing server-side.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using BLL;

namespace renroren.xtshezhi
{
    public class zichanfenlei : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ImageButton ImageButton1;
        protected System.Web.UI.WebControls.ImageButton ImageButton5;
        protected System.Web.UI.WebControls.ImageButton ImageButton3;
        protected System.Web.UI.WebControls.GridView gdv;
        protected System.Web.UI.WebControls.ImageButton BtnFirst;
        protected System.Web.UI.WebControls.ImageButton BtnPre;
        protected System.Web.UI.WebControls.ImageButton BtnNext;
        protected System.Web.UI.WebControls.ImageButton BtnLast;
        protected System.Web.UI.WebControls.Label LabCurrentPage;
        protected System.Web.UI.WebControls.Label LabPageSum;
        protected System.Web.UI.WebControls.TextBox TxtPageSize;
        protected System.Web.UI.WebControls.TextBox GoPage;
        protected System.Web.UI.WebControls.ImageButton ButtonGo;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                String sqlstr = "select * from zhiwu";
                DataTable dt = SqlHelper.SqlhelperpageViewAll(sqlstr);
                gdv.DataSource = dt;
                gdv.DataBind();
            }
        }

        private void BindGrid()
        {
        }

        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
        }

        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
        }

        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            // The script is written ahead of the page markup and opens zhiwuadd.aspx in a 422 by
            // 185 window named e1.
            Response.Write("<script>window.open('zhiwuadd.aspx','e1','status=yes,left=100,top=200,width=422,height=185');</script>");
        }

        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            // Sharing the window name e1 with the other button makes the browser reuse that popup
            // rather than open a second one.
            Response.Write("<script>window.open('huiyuan.aspx','e1','status=yes,left=100,top=200,width=700,height=225');</script>");
        }
    }
}
