/*
 * Lists the [管理员] table in a GridView ten rows at a time, filtered by a name substring and
 * optionally by the 职务 and 性别 dropdowns. Page_Load sends visitors with no userid in session to the
 * login page and binds once on the first request. After that, every search, pager or go-to button
 * sets the page number held in LabCurrentPage and calls bangding to rebuild the filter and rebind.
 * bangding passes the filter to shuju.GetPagerContentByTable and copies the current and total page
 * counts it reports back into the labels, which the pager handlers read on the next click.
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
using System.Text;
namespace renroren.guanliyuan   
{
    public class guanliyuan: System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ImageButton ImageButton1;
        protected ImageButton ImageButton5;
        protected ImageButton ImageButton3;
        protected ImageButton ImageButton2;
        protected DropDownList ddlzhiwu;
        protected TextBox txtxm;
        protected DropDownList ddlxb;
        protected ImageButton ImageButton4;
        protected GridView gdv;
        protected ImageButton BtnFirst;
        protected ImageButton BtnPre;
        protected ImageButton BtnNext;
        protected ImageButton BtnLast;
        /// <summary>
        /// These two labels carry the paging state between postbacks as text. bangding and the
        /// pager handlers parse them with int.Parse, so they must always hold digits.
        /// </summary>
        protected Label LabCurrentPage;
        protected Label LabPageSum;
        protected TextBox TxtPageSize;
        protected TextBox GoPage;
        protected ImageButton ButtonGo;
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // The check runs before any binding, so a request without a session userid never
            // reaches the query.
            if (Session["userid"] == null)
                Response.Redirect("../Login.aspx");
            // The grid is bound only on the first request. On postbacks the click handlers call
            // bangding themselves, after they have set LabCurrentPage.
            if (!IsPostBack)
            {
                bangding();
            }
        }
        private void bangding()
        {  
            // When the 全部 option is selected in a dropdown, that column is left out of the filter.
            // The four branches differ only in which equality tests follow the name LIKE.
            if(ddlzhiwu.SelectedValue=="全部")
            {
                if (ddlxb.SelectedValue == "全部")
                {
                    // The filter text starts with And, so the pager appends it to its own
                    // condition. Single quotes are doubled, so a name a'b becomes like '%a''b%'.
                    // An empty name box gives like '%%', which leaves only the dropdown tests.
                    string sqlw = "And [姓名] like '%" + txtxm.Text.Replace("'", "''") + "%' ORDER BY [编号] DESC";
                    // The page size is fixed at 10 here. The page number comes from
                    // LabCurrentPage, so the handlers must set that label before calling this
                    // method.
                    DataTable dt = shuju.GetPagerContentByTable("[管理员]", "[编号],[姓名],[密码],[电话],[性别],[职务],[邮箱],[简介]", 10, int.Parse(LabCurrentPage.Text), sqlw);
                    gdv.DataSource = dt;
                    gdv.DataBind();
                    // Both labels are overwritten with the page numbers the pager reports, not the
                    // requested one, so the handlers always compare against the last values the
                    // pager returned.
                    LabCurrentPage.Text = dt.ExtendedProperties["当前页数"].ToString();
                    LabPageSum.Text = dt.ExtendedProperties["总页数"].ToString();
                }

                else
                {
                    string sqlw = "And [姓名] like '%" + txtxm.Text.Replace("'", "''") + "%'and [性别]='"+ddlxb.SelectedValue.Replace("'", "''")+"'ORDER BY [编号] DESC";
                    DataTable dt = shuju.GetPagerContentByTable("[管理员]", "[编号],[姓名],[密码],[电话],[性别],[职务],[邮箱],[简介]", 10, int.Parse(LabCurrentPage.Text), sqlw);
                    gdv.DataSource = dt;
                    gdv.DataBind();
                    LabCurrentPage.Text = dt.ExtendedProperties["当前页数"].ToString();
                    LabPageSum.Text = dt.ExtendedProperties["总页数"].ToString();
                }
            }
            else
            {
                if (ddlxb.SelectedValue == "全部")
                {
                    string sqlw = "And [姓名] like '%" + txtxm.Text.Replace("'", "''") + "%' And [职务]='" + ddlzhiwu.SelectedValue.Replace("'", "''") + "'ORDER BY [编号] DESC";
                    DataTable dt = shuju.GetPagerContentByTable("[管理员]", "[编号],[姓名],[密码],[电话],[性别],[职务],[邮箱],[简介]", 10, int.Parse(LabCurrentPage.Text), sqlw);
                    gdv.DataSource = dt;
                    gdv.DataBind();
                    LabCurrentPage.Text = dt.ExtendedProperties["当前页数"].ToString();
                    LabPageSum.Text = dt.ExtendedProperties["总页数"].ToString();
                }

                else
                {
                    string sqlw = "And [姓名] like '%" + txtxm.Text.Replace("'", "''") + "%' And [职务]='"+ddlzhiwu.SelectedValue.Replace("'", "''")+"'and [性别]='"+ddlxb.SelectedValue.Replace("'", "''")+"'ORDER BY [编号] DESC";
                    DataTable dt = shuju.GetPagerContentByTable("[管理员]", "[编号],[姓名],[密码],[电话],[性别],[职务],[邮箱],[简介]", 10, int.Parse(LabCurrentPage.Text), sqlw);
                    gdv.DataSource = dt;
                    gdv.DataBind();
                    LabCurrentPage.Text = dt.ExtendedProperties["当前页数"].ToString();
                    LabPageSum.Text = dt.ExtendedProperties["总页数"].ToString();
                }
            }
           
        }
        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
            int page;
            // A non-numeric entry leaves LabCurrentPage unchanged, so the current page is simply
            // rebound. A numeric entry is copied as typed, including values below 1 or above the
            // total.
            if (int.TryParse(GoPage.Text, out page))
                LabCurrentPage.Text = GoPage.Text;
            bangding();
        }
        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {

            // The direction comes from each button's CommandArgument, with both counts read from
            // the labels set by the last bind.
            int CurrentPage = int.Parse(LabCurrentPage.Text);
            int PageSum = int.Parse(LabPageSum.Text);
            string flag = ((ImageButton)sender).CommandArgument;
            switch (flag)
            {
                case "Next":
                    // At page 3 of 5 this moves to 4. At page 5 of 5 the label is unchanged, but
                    // the grid is still rebound.
                    if (CurrentPage < PageSum)
                        LabCurrentPage.Text = (CurrentPage + 1).ToString();

                    break;
                case "Pre":

                    // Pre stops at page 1, so page 1 stays 1.
                    if (CurrentPage > 1)
                        LabCurrentPage.Text = (CurrentPage - 1).ToString();
                    break;
                case "Last":
                    LabCurrentPage.Text = PageSum.ToString();
                    break;
                // Any CommandArgument other than Next, Pre or Last falls through to page 1.
                default: // "First"
                    LabCurrentPage.Text = "1";
                    break;
            }
            bangding();
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("glyinfo.aspx");  
        }

        /// <summary>
        /// Rebinds with the current dropdown and name values while keeping the page number in
        /// LabCurrentPage.
        /// </summary>
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            bangding();
        }

        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            bangding();
        }

        /// <summary>
        /// The empty override skips the base check that throws when a control is rendered outside a
        /// runat=server form.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The doubled backslash puts a literal \n into the text, which becomes a line break
            // once the message is placed inside a JavaScript string.
            sb.Append("前台页面暂时还没有开通").Append("\\n").Append("数据还没导入");
            JavaScript.ShowAlert(Page, sb.ToString());
        }

        private void ShowScript(string message, string target)
        {
 

        }

        protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("数据库备份,请在数据库备份功能下备份").Append("\\n").Append("数据还没导入");
            JavaScript.ShowAlert(Page, sb.ToString());
        }
    }
}
