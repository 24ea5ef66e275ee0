/*
 * Pages the gdv grid with image buttons. First, previous, next and last all share one handler,
 * which reads each button's command argument. A go-to box jumps to a typed one-based page.
 * PageIndex is zero-based, so typed numbers are reduced by one and the label shows PageIndex plus
 * one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace xuexiaokaohe
{
    public partial class tab : System.Web.UI.Page
    {
   

        protected void Page_Load(object sender, EventArgs e)
        {
       

      
        }

        private void GoPageChange()
        {
            try
            {
                // Non-numeric text makes int.Parse throw, and the empty catch then leaves the page
                // and label unchanged.
                if (GoPage.Text != "" && GoPage.Visible == true && int.Parse(GoPage.Text) > 0 && int.Parse(GoPage.Text) <= gdv.PageCount)
                {
                    int x = int.Parse(GoPage.Text);
                    // Typing 3 gives PageIndex 2.
                    gdv.PageIndex = x - 1;
                    LabCurrentPage.Text = GoPage.Text;
                  
                    return;
                }
                else
                {
                    // Zero, negative or past-the-last-page input lands here and only refreshes the
                    // label, so PageIndex 4 shows 5.
                    LabCurrentPage.Text = (gdv.PageIndex + 1).ToString();
                }
            }
            catch
            {
            }
        }
        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
            GoPageChange();
        }

        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            ImageButton pb = (ImageButton)sender;
            // The match ignores case, and unknown arguments fall back to the first page.
            switch (pb.CommandArgument.ToLower())
            {
                case "next":
                    // With 5 pages, next stops at index 4 and prev stops at 0.
                    if (gdv.PageIndex < gdv.PageCount - 1)
                        gdv.PageIndex++;
                    break;
                case "prev":
                    if (gdv.PageIndex > 0)
                        gdv.PageIndex--;
                    break;
                case "first":
                    gdv.PageIndex = 0;
                    break;
                case "last":
                    // An empty grid has PageCount 0, so last goes to 0 instead of -1.
                    gdv.PageIndex = gdv.PageCount > 0 ? gdv.PageCount - 1 : 0;
                    break;
                default:
                    gdv.PageIndex = 0;
                    break;
            }
        }
        /// <summary>
        /// README: 此方法的存在是为了让生成HTML响应的应用程序不出错。
        /// 通常是为了使Web控件在运行应用程序时生成输出。
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            /* 验证要在生成的html中呈现的服务器控件，
             * 如果没有这个方法，将会有一个错误
             */
        }
        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            
        }
    }
}
