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

        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            int id = Convert.ToInt32(Request.QueryString["id"]);

            string hidzichanfenlei = this.hidzichanfenlei.Value;
            if (hidzichanfenlei!="")//已被使用
            {
                lsys.basicsystem.WinF.WebJs.Redirect("该资产分类已被使用,请重新选择!");
            }
            else//没有使用过，直接编辑
            {
                renroren.DBcon.PrivateRelevance.UpdateInfo Updatenews = new renroren.DBcon.PrivateRelevance.UpdateInfo();

                Updatenews
               .AddColumnSqeValue("bianhao", txtbianhao.Text.Trim())
               .AddColumnSqeValue("zichanfenlei", txtzichanfenlei.Text.Trim())
               .BuildUpdate();

                Updatenews.Update("zichanfenlei", Convert.ToInt32(Request.QueryString["id"]));
                //更新成功后，页面跳转
                Response.Redirect("xzichanfenlei.aspx");
            }
        }

    }
}
