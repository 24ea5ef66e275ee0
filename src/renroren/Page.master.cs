/*
 * Master page whose PageBg writes its overlay div straight into the response at the moment it is
 * called, so the div lands wherever output stands then, with z-index 100 and 0.4 opacity.
 */
using System;
using System.Web.UI.WebControls;

namespace renroren
{
    /// <summary>
    /// 母版页
    /// </summary>
    public class Page : System.Web.UI.MasterPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ContentPlaceHolder ContentPlaceHolder1;

        /// <summary>
        /// 输出覆盖整页的背景层
        /// </summary>
        public void PageBg()
        {
            Response.Write("<div id=\"pagebg\" style=\"position:fixed;left:0;top:0;width:100%;height:100%;background:#000;opacity:0.4;z-index:100\"></div>");
        }
    }
}
