/*
 * Adds a unit from the entered number and name. When Session["tianjiabianhao"] is "允许",
 * djdwid.CheckId runs first, and a non-null result shows its message and stops the add. Otherwise
 * dbody.AddDanwei runs and any returned message is shown in labmsg.
 */
using renroren.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace renroren.xtshezhi
{
    public partial class danweiadd : System.Web.UI.Page
    {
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
                djdwid djdwid = new djdwid
                {
                    id = txtbianhao.Text,
                    dwmc = txtdanwei.Text
                };
                djdwid invalid = djdwid.CheckId(djdwid);
                if (invalid != null)
                {
                    labmsg.Text = invalid.msg;
                    return;
                }
            }
            dbody input = new dbody();
            input.txtbianhao = txtbianhao.Text;
            input.txtdanwei = txtdanwei.Text;
            // With the number box disabled, its current text is still passed along.
            dbody result = dbody.AddDanwei(input);
            if (result != null)
            {
                labmsg.Text = result.msg;
            }
        }
    }
}
