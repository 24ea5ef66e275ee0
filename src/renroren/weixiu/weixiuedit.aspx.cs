/*
 * Loads one tb_weixiu row, chosen by the "id" query-string value, into an edit form and writes the
 * edited values back. On the first request Page_Load fills four drop-down lists from lookup tables
 * and then selects the row's stored values in them, so the lists must be bound before any
 * SelectedValue is set. The record key is kept in the hidden field hidbianhao, which carries it
 * across the postback to ImageButton1_Click, where it goes into the update's WHERE clause. The
 * outcome is reported only through labmsg.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

using System.Data.SqlClient;
using DBUntiy;

namespace renroren.weixiu
{
    public partial class weixiuedit : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request; on a postback the controls keep the user's
            // edits, and reloading here would overwrite them before the click handler reads them.
            if (!IsPostBack)
            {
                bindddl(ddldanwei, "select danweiid,dwmc from tb_danwei order by danweiid", "dwmc", "danweiid");
                // Text and value are both Name, so the jingbanren column holds the person's name,
                // while fuzerenid below holds the numeric ID from the same table.
                bindddl(ddljingbanren, "select Name from tblAdminUser order by ID", "Name", "Name");
                bindddl(ddlfuzerenid, "select ID,Name from tblAdminUser order by ID", "Name", "ID");
                bindddl(ddlzichanfenleiid, "select Zichanfenleiid,ZichanfenleiName from zichanfenlei order by id", "ZichanfenleiName", "Zichanfenleiid");
                hidbianhao.Value = Request.QueryString["id"];
                System.Data.DataTable dt = SqlOperate.DbOperate.getDataTable("select * from tb_weixiu where weixiuid=@weixiuid",
                    new MySqlConnector.MySqlParameter("@weixiuid", hidbianhao.Value));
                // If no row matches the id, the boxes stay empty and each list keeps its first
                // item selected, and a later save changes no row and reports failure.
                if (dt.Rows.Count > 0)
                {
                    System.Data.DataRow dr = dt.Rows[0];
                    txtbaoxiuyuanyin.Text = dr["baoxiuyuanyin"].ToString();
                    txtshuliang.Text = dr["shuliang"].ToString();
                    txtbaoxiushang.Text = dr["baoxiushang"].ToString();
                    txtfeiyong.Text = dr["feiyong"].ToString();
                    // A null date shows as an empty box; otherwise only the date part is shown,
                    // e.g. 2020-03-05.
                    txtweixiushijian.Text = dr["weixiushijian"] == DBNull.Value ? "" : Convert.ToDateTime(dr["weixiushijian"]).ToString("yyyy-MM-dd");
                    txtfujian.Text = dr["fujian"].ToString();
                    txtbeizhu.Text = dr["beizhu"].ToString();
                    ddldanwei.SelectedValue = dr["danwei"].ToString();
                    ddljingbanren.SelectedValue = dr["jingbanren"].ToString();
                    ddlfuzerenid.SelectedValue = dr["fuzerenid"].ToString();
                    ddlzichanfenleiid.SelectedValue = dr["zichanfenleiid"].ToString();
                }
            }
        }

        /// <summary>
        /// Shared binder for any DropDownList: text names the displayed column and value the column
        /// posted back; being internal static, other pages can call it without an instance.
        /// </summary>
        internal static void bindddl(DropDownList ddl, string sql, string text, string value)
        {
            ddl.DataSource = DBHelper.GetTable(sql);
            ddl.DataTextField = text;
            ddl.DataValueField = value;
            ddl.DataBind();
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            DateTime weixiushijian;
            // An empty or unparsable date is not treated as an error; the current time is stored
            // instead.
            if (!DateTime.TryParse(txtweixiushijian.Text.Trim(), out weixiushijian))
            {
                weixiushijian = DateTime.Now;
            }
            string baoxiuyuanyin = txtbaoxiuyuanyin.Text.Trim();
            int shuliang;
            // The list values come from the ID columns bound in Page_Load, which is what these
            // integer conversions rely on.
            int danwei = Convert.ToInt32(ddldanwei.SelectedItem.Value);
            string baoxiushang = txtbaoxiushang.Text.Trim();
            decimal feiyong;
            string jingbanren = ddljingbanren.SelectedItem.Value;
            int fuzerenid = Convert.ToInt32(ddlfuzerenid.SelectedItem.Value);
            string fujian = txtfujian.Text.Trim();
            string beizhu = txtbeizhu.Text.Trim();
            int zichanfenleiid = Convert.ToInt32(ddlzichanfenleiid.SelectedItem.Value);
            // Quantity must parse as int and cost as decimal; either failure stops before any
            // database write and shows the same message as an update that changed nothing.
            if (!int.TryParse(txtshuliang.Text, out shuliang) || !decimal.TryParse(txtfeiyong.Text, out feiyong))
            {
                labmsg.Text = "修改失败";
                return;
            }


            string sql = "update tb_weixiu set baoxiuyuanyin=@baoxiuyuanyin,shuliang=@shuliang,danwei=@danwei,"
                + "baoxiushang=@baoxiushang,feiyong=@feiyong,weixiushijian=@weixiushijian,jingbanren=@jingbanren,"
                + "fuzerenid=@fuzerenid,fujian=@fujian,beizhu=@beizhu,"
                + "zichanfenleiid=@zichanfenleiid where weixiuid=@weixiuid";
            SqlParameter[] sps ={new SqlParameter("@baoxiuyuanyin",baoxiuyuanyin),
                                new SqlParameter("@shuliang",shuliang),
                                new SqlParameter("@danwei",danwei),
                                new SqlParameter("@baoxiushang",baoxiushang),
                                
                                new SqlParameter("@feiyong",feiyong),
                                new SqlParameter("@weixiushijian",weixiushijian),
                                new SqlParameter("@jingbanren",jingbanren),
                                new SqlParameter("@fuzerenid",fuzerenid),

                                new SqlParameter("@fujian",fujian),
                                 new SqlParameter("@beizhu",beizhu),

                                 new SqlParameter("@zichanfenleiid",zichanfenleiid),
                             new SqlParameter("@weixiuid",hidbianhao.Value)
                                          };


            // The result is taken as an affected-row count: above zero means the row whose
            // weixiuid equals the hidden key was changed.
            int a = DBHelper.Update(sql, sps);
            if (a > 0)
            {
                labmsg.Text = "修改成功";
               
            }
            else
            {
                labmsg.Text = "修改失败";
            }
        }
    }
}
