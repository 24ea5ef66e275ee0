/*
 * Code-behind for the page listing scrapped assets. Its protected fields hold the filter controls,
 * a GridView named gdv, and a pager built from image buttons, labels and text boxes, all assigned
 * by control ID from the page markup. The click handlers take ImageClickEventArgs, which carries
 * the point clicked on the image, and gdv_bind takes query text plus a counter string.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;


namespace renroren.baofei
{
    public class baofei : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ImageButton ImageButton1;
        protected ImageButton ImageButton5;
        protected ImageButton ImageButton3;
        protected ImageButton ImageButton2;
        protected DropDownList ddlzichanfenleiid;
        protected TextBox txtzichan;
        protected DropDownList ddljingshouren;
        /// <summary>
        /// Both ends of the date filter are plain TextBoxes, so their values arrive as text and
        /// must be parsed before any date comparison.
        /// </summary>
        protected TextBox txtshijian1;
        protected TextBox txtshijian2;
        protected ImageButton ImageButton4;
        protected GridView gdv;
        protected ImageButton BtnFirst;
        protected ImageButton BtnPre;
        protected ImageButton BtnNext;
        protected ImageButton BtnLast;
        protected Label LabCurrentPage;
        protected Label LabPageSum;
        protected TextBox TxtPageSize;
        protected TextBox GoPage;
        protected ImageButton ButtonGo;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }


        private void HtmlAreaInitialize()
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
          
        }

        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            
        }

        /// <summary>
        /// The empty override drops the base Page check that throws HttpException when a server
        /// control renders outside a runat=server form, so a control such as gdv can be rendered on
        /// its own.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            
        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            
        }

        private void gdv_bind(string sql,string counter)
        {
           
        }

        protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
        {

        }
    }
}
