/*
 * Keeps a login-dependent flag in a text file at the application's physical root, reads it back,
 * and maps a browser user-agent string to an operating-system label. sqlonline overwrites the file
 * with a fixed prefix plus "1" or "0" from islogin on the session's username. uponline and
 * delonline both call sqlonline, and uponline also sets the session's "online" entry to "1".
 * delout writes "01" and sets that entry to "0". online and counter both return the file's whole
 * text unchanged, and the writers rely on HttpContext.Current, so they need an active request.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Web.Hosting;

namespace count
{
    /// <summary>
    /// 产生在线人数X 显示总人数O
    /// </summary>
    public class countclass
    {
        private static int interval = 20;

        /// <summary>
        /// Opening a StreamWriter on a path creates or truncates the file, so each call replaces
        /// the whole content instead of adding to it.
        /// </summary>
        public static void sqlonline()
        {
            //获得系统目录,按自己的需要填写路径及文件名
            string url = HostingEnvironment.ApplicationHost.GetPhysicalPath() + "qqonline.txt";
            //////当有用户访问页面时产生 在线人数 。
            //////当有用户访问页面时产生 在线人数 。
            using (StreamWriter Sname = new StreamWriter(url))
            {

            // Concatenating with "" turns a missing session username into an empty string, so
            // islogin gets "" and the digit written is "0".
            Sname.Write("23333" + (countclass.islogin(HttpContext.Current.Session["username"] + "")?"1":"0"));

            Sname.Close();
            }//using结束后会形成Sname.Close()方便的释放资源
        }
        public static void uponline()
        {
            //////当有用户访问页面时产生 总人数 。
            sqlonline();
            // Session.Add replaces any existing "online" entry, so repeated calls leave it "1".
            HttpContext.Current.Session.Add("online", "1");
           
        }
        public static void delout() {
            string url = HostingEnvironment.ApplicationHost.GetPhysicalPath() +"qqonline.txt";
            // Writes the fixed text "01" whatever the session user is.
            using (StreamWriter Sname = new StreamWriter(url))
                Sname.Write("01");
            HttpContext.Current.Session["online"] = "0";
        }
        public static void delonline() {
            sqlonline();
        }
        /////读取 在线人数
        public static string online()
        {
            string onlin;
            string url = HostingEnvironment.ApplicationHost.GetPhysicalPath() +"qqonline.txt";
            // The reader's constructor throws FileNotFoundException if the file does not exist
            // yet, so one of the writing methods must run first.
            using (StreamReader sr = new StreamReader(url))
            {
                onlin = sr.ReadToEnd();
                sr.Close();//using后可以不必写Sname.Close()
            }
            return onlin;
          
        }
        /////读取 总人数
        public static string counter()
        {
            string counte;
            string url = HostingEnvironment.ApplicationHost.GetPhysicalPath() +"qqonline.txt";
            // Reads the same file as online, so both methods return identical text.
            using (StreamReader sr = new StreamReader(url))
            {
                counte = sr.ReadToEnd();
                sr.Close();
            }
            return counte;
           
        }

        private static void init() {

        }

        /// <summary>
        /// Adds one row for each non-empty segment of username split on '|'. It returns true only
        /// if some row has etype 100 and an sname that parses to 104. An empty or null argument
        /// adds no rows and returns false.
        /// </summary>
        public static bool islogin(string username) {
            DataTable drsSR = new DataTable();
            drsSR.Columns.Add("etype", typeof(int));
            drsSR.Columns.Add("sname", typeof(string));
            drsSR.Columns.Add("sname1", typeof(string));
            drsSR.Columns.Add("ccount", typeof(int));
            drsSR.Columns.Add("enewsbegintime", typeof(string));
            drsSR.Columns.Add("etimes", typeof(int));

          

            DataRow dr;
            if ("" + username != "")
            {
                // Example: "a||b" splits into "a", "", "b". The empty middle segment is skipped,
                // which gives two rows.
                string[] strArray = username.Split('|');
                foreach (string strVal in strArray)
                {
                    if (strVal != "")
                    {
                        // Both branches add an identical row, so the segment's text does not
                        // change any row value.
                        switch (strVal)
                        {
                            case "周六老师||1":
                                dr = drsSR.NewRow();
                                dr["etype"] = 100;
                                dr["sname"] = "周六老师";
                                dr["sname1"] = "审批班级";

                                dr["ccount"] = 100;
                                dr["enewsbegintime"] = "";
                                dr["etimes"] = 100;
                                drsSR.Rows.Add(dr);
                                break;
                            default:
                                dr = drsSR.NewRow();
                                dr["etype"] = 100;
                                dr["sname"] = "周六老师";
                                dr["sname1"] = "审批班级";

                                dr["ccount"] = 100;
                                dr["enewsbegintime"] = "";
                                dr["etimes"] = 100;
                                drsSR.Rows.Add(dr);
                                break;
                        }
                    }
                }
            }

           
            int sname;
            for (int i = 0; i < drsSR.Rows.Count; i++)
            {

              
                    if (int.Parse(drsSR.Rows[i]["etype"].ToString()) == 100 && int.TryParse(drsSR.Rows[i]["sname"].ToString(), out sname) && sname == 104)
                    {
                      
                       return true;
                       
                   }
                
              
            }
            return false;
            }

        #region 获取访问系统的设备
        /// <summary>
        /// 获取访问系统的设备
        /// </summary>
        /// <param name="userAgent"></param>
        /// <returns>设备名称</returns>
        public static string GetOSNameByUserAgent(string userAgent)
        {

            // Checks run in order and the first match wins. "other" is returned when nothing
            // matches, and a null userAgent throws at the first Contains. The Android test
            // lowercases first, so it matches any letter case, and "Mac" also matches "Macintosh".
            string OSName = "other";


            // More specific versions come first, because "NT 5" also matches "NT 5.1" and must sit
            // after the 5.1 and 5.2 tests. Example: "Windows NT 6.1; Win64" gives "Windows 7", and
            // "Windows NT 5.0" falls through to "Windows 2000".
            if (userAgent.Contains("NT 6.3")) OSName = "Windows 8.1";

            else if (userAgent.Contains("NT 6.2")) OSName = "Windows 8";

            else if (userAgent.Contains("NT 6.1")) OSName = "Windows 7";

            else if (userAgent.Contains("NT 6.0")) OSName = "Windows Vista";

            else if (userAgent.Contains("NT 5.2")) OSName = "Windows Server 2003";

            else if (userAgent.Contains("NT 5.1")) OSName = "Windows XP";

            else if (userAgent.Contains("NT 5")) OSName = "Windows 2000";

            else if (userAgent.ToLower().Contains("android")) OSName = "Android";

            else if (userAgent.Contains("NT 4.9")) OSName = "Windows ME";

            else if (userAgent.Contains("NT 4.8")) OSName = "Windows NT 4.8";

            else if (userAgent.Contains("NT 4.0")) OSName = "Windows NT 4.0";

            else if (userAgent.Contains("Android")) OSName = "Android";

            else if (userAgent.Contains("arch")) OSName = "Linux Arch";

            else if (userAgent.Contains("ArchLinux")) OSName = "Linux ArchLinux";

            else if (userAgent.Contains("MI PAD")) OSName = "Linux MI PAD";



            else if (userAgent.Contains("iPhone") || userAgent.Contains("iPod") || userAgent.Contains("iPad") || userAgent.Contains("Mac")) OSName = "Apple";

            return OSName;

        }

        #endregion
    }
}
