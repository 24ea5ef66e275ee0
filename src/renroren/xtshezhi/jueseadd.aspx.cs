/*
 * Handles the role-adding page. Choosing access level 3 shows the permission row and enables its
 * tree, while 2 or 1 hide and disable them. treecheck tests whether a value equals one of the
 * comma-separated entries in a menu string.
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
    public partial class jueseadd : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
      
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
               
                 
        }

        protected void rblqx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any other value matches no case and leaves the row and tree as they were.
            switch (rblqx.SelectedValue)
            {
                case "3":
                    qx.Visible = true;
                    TreeView1.Enabled = true;
                    break;
                case "2":
                    qx.Visible = false;
                    TreeView1.Enabled = false;
                    break;
                case "1":
                    qx.Visible = false;
                    TreeView1.Enabled = false;
                    break;

            }

        }
        /// <summary>
        /// 验证分配权限是否合法
        /// </summary>
        /// <returns></returns>
        public bool treecheck(string menus, string val)
        {
            // Entries are not trimmed, so menus "1, 2" with val "2" returns false. A null menus
            // throws.
            string[] menuarr = menus.Split(',');
            foreach (var m in menuarr)
            {
                if (m.Equals(val))
                    return true;
            }
            return false;
        }
    }
}
