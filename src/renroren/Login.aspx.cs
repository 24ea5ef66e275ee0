/*
 * Signs an admin in by looking up tblAdminUser with the typed name and password as parameters. On
 * exactly one match it sets _USERLOGIN, and if teldatec.check.userlogin() then returns true, it
 * copies every column of the row into Session and redirects to main.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySqlConnector;

namespace renroren
{
    public class Login : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtname;
        protected System.Web.UI.WebControls.TextBox txtpwd;
        protected System.Web.UI.WebControls.Button btnlogin;
        protected System.Web.UI.WebControls.Label labmsg;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnlogin_Click(object sender, EventArgs e)
        {
            DataTable dt = SqlOperate.DbOperate.getDataTable("select * from tblAdminUser where loginname=@name and password=@pwd",
                new MySqlParameter("@name", txtname.Text), new MySqlParameter("@pwd", txtpwd.Text));
            // Zero rows or more than one matching row fall through to the error message.
            if (dt.Rows.Count == 1)
            {
                Session["_USERLOGIN"] = dt.Rows[0]["loginname"];
                if (teldatec.check.userlogin())
                {
                    // 用户的每一列存入Session，供各页面读取
                    foreach (DataColumn col in dt.Columns)
                    {
                        Session[col.ColumnName] = dt.Rows[0][col].ToString();
                    }
                    // Response.Redirect ends the response, so the lines below run only when
                    // userlogin() returns false.
                    Response.Redirect("../webmuban/main.aspx");
                }
                // Removes the provisional mark so that a rejected sign-in leaves no _USERLOGIN in
                // Session.
                Session.Remove("_USERLOGIN");
            }
            labmsg.Text = "用户名或密码错误！";
        }
    }
}
