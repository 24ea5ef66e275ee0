/*
 * Writes an alert script that steps back in browser history, then ends the response, so code after
 * a Redirect call does not run.
 */
using System.Web;

namespace lsys.basicsystem.WinF
{
    public class WebJs
    {
        /// <summary>
        /// 弹出提示后返回上一页，并结束输出
        /// </summary>
        public static void Redirect(string msg)
        {
            HttpContext.Current.Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');history.back();</script>");
            HttpContext.Current.Response.End();
        }
    }
}
