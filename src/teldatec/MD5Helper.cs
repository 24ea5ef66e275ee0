/*
 * Returns the ItemTablePre appSetting as read through ConfigurationManager, and never returns
 * null.
 */
using System.Configuration;

namespace teldatec
{
    public class MD5Helper
    {
        /// <summary>
        /// 表前缀（appSettings 的 ItemTablePre，默认为空）
        /// </summary>
        public static string getItemTablePre()
        {
            return ConfigurationManager.AppSettings["ItemTablePre"] ?? "";
        }
    }
}
