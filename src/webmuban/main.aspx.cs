/*
 * Declares public fields msg, s_name, s_sex, userid, menuId, strHtml and num, plus the lblhy label
 * and a server-side menu element. Page_Load and GetMenuList have empty bodies, so every field
 * keeps its default: null for strings and 0 for num.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BLL;
namespace webmuban
{
    public class main : System.Web.UI.Page
    {
        public string msg;
        public string s_name;
        public string s_sex;
        public string userid;
        public string menuId;
        public string strHtml;
        public int num;
        protected System.Web.UI.WebControls.Label lblhy;
        protected System.Web.UI.HtmlControls.HtmlGenericControl menu;
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        private void GetMenuList()
        {
        }
    }
}
