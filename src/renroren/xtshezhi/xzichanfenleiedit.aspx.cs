/*
 * Edits one zichanfenlei row chosen by the id query value. First load fills the two text boxes and
 * counts the zichanxinxi rows that use the category, storing the result as a flag in
 * hidzichanfenlei. The save handler refuses when that flag is set; otherwise it updates bianhao
 * and zichanfenlei and redirects to the list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace renroren.xtshezhi
{
    public partial class zichanfenleiedit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // 有资产使用该分类时记入hidzichanfenlei，保存时据此拒绝
                System.Data.DataTable dt = SqlOperate.DbOperate.getDataTable("select bianhao,zichanfenlei,(select count(1) from zichanxinxi a where a.Zichanfenleiid=b.Zichanfenleiid) as shiyong from zichanfenlei b where id=@id",
                    new MySqlConnector.MySqlParameter("@id", Convert.ToInt32(Request.QueryString["id"])));
                if (dt.Rows.Count > 0)
                {
                    txtbianhao.Text = dt.Rows[0]["bianhao"].ToString();
                    txtzichanfenlei.Text = dt.Rows[0]["zichanfenlei"].ToString();
                    // The value is "1" when the category is in use and empty otherwise. The hidden
                    // field is posted back with the form, so the save handler can read it.
                    hidzichanfenlei.Value = Convert.ToInt32(dt.Rows[0]["shiyong"]) > 0 ? "1" : "";
                }
            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // A missing id yields 0, since Convert.ToInt32 returns 0 for a null string.
            int id = Convert.ToInt32(Request.QueryString["id"]);

            if (hidzichanfenlei.Value != "")//已被使用
            {
                lsys.basicsystem.WinF.WebJs.Redirect("该资产分类已被使用,请重新选择!");
            }
            else//没有使用过，直接编辑
            {
                renroren.DBcon.PrivateRelevance.UpdateInfo updateInfo = new renroren.DBcon.PrivateRelevance.UpdateInfo();

                // Column/value pairs are collected and BuildUpdate is called before Update applies
                // them to the row with this id.
                updateInfo
               .AddColumnSqeValue("bianhao", txtbianhao.Text.Trim())
               .AddColumnSqeValue("zichanfenlei", txtzichanfenlei.Text.Trim())
               .BuildUpdate();

                updateInfo.Update("zichanfenlei", id);
                //更新成功后，页面跳转
                Response.Redirect("zichanfenlei.aspx");
            }
        }

    }
}
