/*
 * Code-behind for an administrator profile form whose load and image-button handlers have empty
 * bodies, so nothing happens server-side.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace renroren.guanliyuan
{
    public partial class glyinfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {

        }
    }
}
