/*
 * Code-behind for the page that records one scrapping. Its protected fields mirror controls
 * declared in the page markup, and ASP.NET assigns each one by matching the field name to a
 * control ID when the page is built. Page_Load and ImageButton1_Click follow the ControlID_Event
 * naming used for Web Forms handlers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace renroren.baofei
{
    public class baofeiadd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ImageButton ImageButton1;
        protected TextBox txtbianhao;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected DropDownList ddlzichanfenleiid;
        protected TextBox txtyuanyin;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtshuliang;
        protected DropDownList ddldanwei;
        protected TextBox txtbaofeishijian;
        protected DropDownList ddljingbanren;
        protected DropDownList ddlshencharen;
        protected DropDownList ddlfuzerenid;
        protected TextBox txtfujian;
        protected TextBox txtbeizhu;
        protected Label labmsg;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
           
        }
        /// <summary>
        /// Returns 0 for any flid, including null or empty, so a caller always gets zero.
        /// </summary>
        public decimal zichanzong(string flid)
        {
            
            return 0;
            
            
        }
    }
}
