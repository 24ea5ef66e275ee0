/*
 * Lists roles in the GridView gdv with its own pager, where LabCurrentPage holds the 1-based page
 * number as text and LabPageSum the page count. Every navigation handler first changes
 * LabCurrentPage, then calls BindData to move and rebind the grid, then calls Btnn to enable or
 * disable the pager buttons. The toolbar buttons pass the grid's checkbox selection to
 * teldatec.check to edit or delete rows, or go to jueseadd.aspx to add one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace renroren.xtshezhi
{
    public partial class juese : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request; on postbacks each click handler rebinds
            // after changing the page number.
            if (!IsPostBack)
            {
                BindData();
                Btnn();
            }
        }

        /// <summary>
        /// 绑定LabCurrentPage所示的页，并显示总页数
        /// </summary>
        private void BindData()
        {
            // Converts the 1-based label to the 0-based PageIndex, so "3" becomes index 2. The
            // label must hold an integer or Convert throws.
            gdv.PageIndex = Convert.ToInt32(LabCurrentPage.Text) - 1;
            gdv.DataBind();
            // Writes back the index the grid actually ended on, so the label and the grid stay in
            // step.
            LabCurrentPage.Text = (gdv.PageIndex + 1).ToString();
            LabPageSum.Text = gdv.PageCount.ToString();
        }

        /// <summary>
        /// Reads LabPageSum, so it must run after BindData has set the page count.
        /// </summary>
        private void Btnn()
        {
            GoPage.Text = LabCurrentPage.Text;
            if (this.LabCurrentPage.Text == "1")
            {
                BtnFirst.Enabled = false;
                BtnPre.Enabled = false;
            }
            else
            {
                BtnFirst.Enabled = true;
                BtnPre.Enabled = true;
            }
            // Both comparisons are always evaluated because `|` does not short-circuit; a page
            // count of 0 for an empty grid also disables Next and Last, e.g. page 5 of 5 disables
            // them.
            if ((Convert.ToInt32(this.LabCurrentPage.Text) == Convert.ToInt32(this.LabPageSum.Text)) | (Convert.ToInt32(this.LabPageSum.Text) == 0))
            {
                BtnLast.Enabled = false;
                BtnNext.Enabled = false;
            }
            else
            {
                BtnLast.Enabled = true;
                BtnNext.Enabled = true;
            }
        }


        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
            int goPage;
            // Accepts only 1 through LabPageSum: with 4 pages, "7", "0" and "abc" are all
            // rejected.
            if (int.TryParse(this.GoPage.Text, out goPage) && goPage <= Convert.ToInt32(this.LabPageSum.Text) && goPage > 0)
            {
                this.LabCurrentPage.Text = this.GoPage.Text;

                BindData();
                Btnn();
            }
            else
            {
                // On bad input the current page is left unchanged and a script alert is written
                // into the response.
                Response.Write("<script>alert('页数输入错误！')</script>");
            }
        }
        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            // Next and Prev are not bounds-checked here; Btnn disables them at the ends. Any
            // CommandArgument other than the three named ones goes to page 1.
            switch (btn.CommandArgument)
            {
                case "Next":
                    this.LabCurrentPage.Text = (Convert.ToInt32(this.LabCurrentPage.Text) + 1).ToString();
                    break;
                case "Prev":
                    this.LabCurrentPage.Text = (Convert.ToInt32(this.LabCurrentPage.Text) - 1).ToString();
                    break;
                case "Last":
                    this.LabCurrentPage.Text = this.LabPageSum.Text;
                    break;
                default:
                    this.LabCurrentPage.Text = "1";
                    break;
            }
            this.BindData();
            Btnn();
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // EditRow succeeds only when exactly one row is ticked, and it stores that row's key
            // in Session["id"] before the redirect.
            if (teldatec.check.EditRow(gdv))
            {
                Response.Redirect("jueseadd.aspx");
            }
            else { Response.Write("<script>alert('请选择一个角色！')</script>"); }
        }
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            // Unlike the edit button, this passes flag=add and sets no Session["id"].
            Response.Redirect("jueseadd.aspx?flag=add");
        }
        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            // Rebinds only when at least one ticked row was passed to the grid's delete.
            if (teldatec.check.DeleteRow(gdv) > 0)
            {
                BindData();
            }
            else Response.Write("<script>alert('请选择一个角色！')</script>");
        }

    }
}
