/*
 * Static helpers for the admin pages. They check the session login against the admin user and
 * group tables, and they resolve the client IP, trusting forwarded headers only from a local
 * proxy. They match an IP against a comma-separated pattern list with "*" wildcards, and read one
 * settings value by key. The GridView helpers assume each row has a CheckBox with the given ID,
 * "cbSelect" for ischecked, EditRow and DeleteRow. They count, collect, edit or delete the ticked
 * rows.
 */
using System;
using System.Web;
using System.Data;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Web.UI.WebControls;

namespace teldatec
{
    public partial class check
    {

        public static void islogin()
        {
            // Unlogged users get a script alert and redirect, and Response.End stops the rest of
            // the page from running.
            if (teldatec.check.userlogin() == false)
            {
                HttpContext.Current.Response.Write("<script>alert('对不起,您还未登陆请重新登陆! ');window.location.href='/renroren/Login.aspx'</script>");
                HttpContext.Current.Response.End();
            }
        }

        public static bool userlogin()
        {
            object loginname = HttpContext.Current.Session["_USERLOGIN"];
            // A missing session entry is replaced by an empty string and the query still runs,
            // which then normally finds no row.
            if (loginname == null) loginname = "";
            // Single quotes in the login name are doubled before concatenation. Groups match on
            // the first two characters, e.g. groupid 5 gives 1000000005 and so "10".
            System.Data.DataTable dt = SqlOperate.DbOperate.getDataTable("select a.ID,a.Name,b.GroupID,a.loginname from tblAdminUser a ,tblAdminUserGroup b where b.loginname!='" + MD5Helper.getItemTablePre() + "Admin' and left(b.AdminGroupID,2)=left(1000000000+a.groupid,2) and  a.loginname=b.loginname and a.loginname='" + loginname.ToString().Replace("'", "''") + "'");
            // Exactly one matching row counts as logged in; zero or several rows return false.
            if (dt.Rows.Count == 1)
            {
                // Writes the login name from the database back into the session under the same
                // key.
                HttpContext.Current.Session.Add("_USERLOGIN", dt.Rows[0]["loginname"]);
                return true;
            }
            else return false;
        }

        /// <summary> 
        /// 获取客户端IP 
        /// </summary> 
        public static string getip()
        {
            try
            {
                string result = String.Empty;

                //只信任本机代理转发的地址头，客户端自带的不算
                string remote = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                // X-Forwarded-For is read only when the direct peer is loopback; otherwise result
                // stays empty and REMOTE_ADDR is used below.
                if (remote == "127.0.0.1" || remote == "::1")
                    result = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                if (result != null && result != String.Empty)
                {
                    //可能有代理 
                    if (result.IndexOf(".") == -1)       //没有“.”肯定是非IPv4格式 
                        result = null;
                    else
                    {
                        if (result.IndexOf(",") != -1)
                        {
                            //有“,”，估计多个代理。取第一个不是内网的IP。 
                            result = result.Replace(" ", "").Replace("'", "");
                            string[] temparyip = result.Split(",;".ToCharArray());
                            for (int i = 0; i < temparyip.Length; i++)
                            {
                                if (IsIPAddress(temparyip[i])
                                    && temparyip[i].Substring(0, 3) != "10."
                                    && temparyip[i].Substring(0, 7) != "192.168"
                                    && temparyip[i].Substring(0, 7) != "172.16.")
                                {
                                    return temparyip[i];    //找到不是内网的地址 
                                }
                            }
                            result = null;        //全是内网地址，取REMOTE_ADDR
                        }
                        else if (IsIPAddress(result)) //代理即是IP格式 
                            return result;
                        else
                            result = null;        //代理中的内容 非IP，取IP 
                    }

                }

                // Falls back to REMOTE_ADDR, then to UserHostAddress.
                if (null == result || result == String.Empty)
                    result = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];

                if (result == null || result == String.Empty)
                    result = HttpContext.Current.Request.UserHostAddress;

                return result;
            }
            catch
            {
                // Any exception during resolution yields the loopback address.
                return "127.0.0.1";
            }
        }

        public static bool IsForbidIP(string Badip, string ip)
        {
            bool isIPAddress = IsIPAddress(ip);
            if (isIPAddress == false)
            {
                // A value that is not dotted IPv4 is treated as forbidden.
                return true;
            }
            string[] arrIP = Badip.Split(new char[]
			{
				','
			});
            string[] ipArr = ip.Split(new char[]
			{
				'.'
			});
            // Entries are checked in order, so a lone "*" entry returns false if it is reached
            // before any entry matches.
            for (int j = 0; j < arrIP.Length; j++)
            {
                if (arrIP[j] == "*")
                {
                    return false;
                }
                string curIP = arrIP[j].ToLower();
                string[] defFirstArr = curIP.Split(new char[]
				{
					'.'
				});
                isIPAddress = defFirstArr.Length >= 4;    //不足四段的条目不匹配
                for (int i = 0; isIPAddress && i < 4; i++)
                {
                    if (defFirstArr[i] != "*")
                    {
                        if (defFirstArr[i] != ipArr[i])
                        {
                            isIPAddress = false;
                            break;
                        }
                    }
                }
                if (isIPAddress == true)
                {
                    break;
                }
            }
            return isIPAddress;
        }

        public static int ischecked(GridView gr)
        {

            int ret = 0;
            // The cast assumes every row contains "cbSelect"; a row without it throws on the null.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                bool b = ((CheckBox)gr.Rows[i].FindControl("cbSelect")).Checked;
                if (b == true)
                {
                    ret++;

                }
            }

            return ret;
        }
        public static int arrayNum(string str)
        {
            string[] parent = str.Split(new char[]
			{
				','
			});
            // Counts pieces including empty ones: "a,b," gives 3, and "" gives 1.
            return parent.Length;
        }
        public static string getseting(string value)
        {
            // Throws when no row has that para; quotes in the key are doubled.
            return SqlOperate.DbOperate.getDataTable("select value from tblXtSeting where para='" + (value ?? "").Replace("'", "''") + "'").Rows[0][0].ToString();
        }

        public static string CheckCbx(GridView gr, string CheckBoxName, string LabID)
        {
            bool isck = false;
            string allchecked = "";
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                isck = ((CheckBox)gr.Rows[i].FindControl(CheckBoxName)).Checked;
                if (isck == true)
                {
                    // Joins the label texts of the ticked rows with a trailing comma, e.g. "3,7,";
                    // it returns "" when none is ticked.
                    allchecked += ((Label)gr.Rows[i].FindControl(LabID)).Text + ",";

                }
            }

            return allchecked;
        }

        /// <summary>
        /// 点分IPv4地址，四段均为0-255
        /// </summary>
        public static bool IsIPAddress(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip ?? "", @"^((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)$");
        }

        /// <summary>
        /// 恰好选中一行时返回true，并把该行的主键存入Session["id"]
        /// </summary>
        public static bool EditRow(GridView gr)
        {
            // With zero or several ticked rows nothing is stored in the session.
            if (ischecked(gr) != 1) return false;
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if (((CheckBox)gr.Rows[i].FindControl("cbSelect")).Checked)
                    HttpContext.Current.Session["id"] = gr.DataKeys[i].Value;
            }
            return true;
        }

        /// <summary>
        /// 通过数据源删除所有选中的行，返回删除的行数
        /// </summary>
        public static int DeleteRow(GridView gr)
        {
            int ret = 0;
            // Walks from the last row to the first, calling GridView.DeleteRow for each ticked
            // row; the count is the number of calls made.
            for (int i = gr.Rows.Count - 1; i >= 0; i--)
            {
                if (((CheckBox)gr.Rows[i].FindControl("cbSelect")).Checked)
                {
                    gr.DeleteRow(i);
                    ret++;
                }
            }
            return ret;
        }

    }
}
