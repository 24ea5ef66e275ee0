/*
 * Runs database maintenance commands that an administrator types in: a full backup, a shrink, a
 * restore and free-form SQL, each behind its own button. Each handler builds a T-SQL string from
 * text boxes, passes it to SqlHelper.ExecuteSql, and sets its result label only after that call
 * returns.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;

namespace valtetix.database
{
    public class admin_database : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected HtmlTable backup;
        protected TextBox txtdataname;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtbackPath;
        protected TextBox txtbackname;
        protected Button Button1;
        protected Label lblmsg;
        protected HtmlTable compact;
        protected TextBox txtdataname1;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected Button Button2;
        protected Label lblmsg2;
        protected HtmlTable restore;
        protected TextBox txtdataname2;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected TextBox txtbackPath2;
        protected TextBox txtbackname2;
        protected Button Button3;
        protected Label lblmsg3;
        protected HtmlTable dbdo;
        protected TextBox txtsql;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Button Button4;
        protected Label lblmsg4;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The database name escapes ] by doubling it, and the path and file name double single
            // quotes. The file name is followed by _Full_ and the year, month and day with no zero
            // padding, so month 3 and day 5 append 35. NOINIT appends to an existing file instead
            // of overwriting it.
            string sql = "BACKUP DATABASE ["+ txtdataname.Text.Replace("]", "]]") +"] TO  DISK = N'"+ txtbackPath.Text.Replace("'", "''") +"\\" + txtbackname.Text.Replace("'", "''") + "_Full_" + System.DateTime.Now.Date.Year + System.DateTime.Now.Date.Month + System.DateTime.Now.Date.Day + ".bak' WITH NOFORMAT, NOINIT,  NAME = N'我的备份', SKIP, NOREWIND, NOUNLOAD";
            
                SqlHelper.ExecuteSql(sql );
                 // If ExecuteSql throws, this line is never reached and the label keeps its
                 // previous text.
                 lblmsg.Text = "备份成功";        
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            string sql = "DBCC SHRINKDATABASE([" + txtdataname1.Text.Replace("]", "]]") + "])"; 
            SqlHelper.ExecuteSql(sql);
            lblmsg2.Text = "压缩成功";
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            // The path and file name are joined with a backslash and nothing is added, so the user
            // must enter the full backup file name, including the date suffix and the .bak
            // extension that Button1 added.
            string sql = "RESTORE DATABASE [" + txtdataname2.Text.Replace("]", "]]") + "]  FROM DISK = N'" + txtbackPath2.Text.Replace("'", "''") + "\\" + txtbackname2.Text.Replace("'", "''") + "'";
            SqlHelper.ExecuteSql(sql);
            lblmsg3.Text = "还原成功";
           

        }

        protected void Button4_Click(object sender, EventArgs e)
        {
            // The text box content is executed as typed, with no escaping.
            string sql = txtsql.Text;
            SqlHelper.ExecuteSql(sql);
            lblmsg4.Text = "执行成功";
        }
    }
    
}
