using renroren.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace renroren.xtshezhi
{
    public partial class bumenadd : System.Web.UI.Page
    {
        /// <summary>
        /// Adds a department from the entered number and name. When Session["tianjiabianhao"] is
        /// "允许", djbsid.CheckId runs first, and a non-null result shows its message and stops the
        /// add. Otherwise dbody.AddBumen runs and any returned message is shown in labmsg.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing flag, e.g. after a session timeout, counts as neither value.
            if (!IsPostBack && (Session["tianjiabianhao"] as string) == "不允许")
            {
                txtbianhao.Enabled = false;
            }
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (Convert.ToString(Session["tianjiabianhao"]) == "允许")
            {
                djbsid djbsid = new djbsid
                {
                    id = txtbianhao.Text,
                    bmmc = txtbumen.Text
                };
                djbsid invalid = djbsid.CheckId(djbsid);
                if (invalid != null)
                {
                    labmsg.Text = invalid.msg;
                    return;
                }
            }
            dbody input = new dbody();
            input.txtbianhao = txtbianhao.Text;
            input.txtbumen = txtbumen.Text;
            // With the number box disabled, its current text is still passed along.
            dbody result = dbody.AddBumen(input);
            if (result != null)
            {
                labmsg.Text = result.msg;
            }
        }
    }
}
