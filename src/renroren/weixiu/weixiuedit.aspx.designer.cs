namespace renroren.weixiu
{
    public partial class weixiuedit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField hidbianhao;
        protected global::System.Web.UI.WebControls.TextBox txtbaoxiuyuanyin;
        protected global::System.Web.UI.WebControls.TextBox txtshuliang;
        protected global::System.Web.UI.WebControls.DropDownList ddldanwei;
        protected global::System.Web.UI.WebControls.TextBox txtbaoxiushang;
        protected global::System.Web.UI.WebControls.TextBox txtfeiyong;
        protected global::System.Web.UI.WebControls.TextBox txtweixiushijian;
        protected global::System.Web.UI.WebControls.DropDownList ddljingbanren;
        protected global::System.Web.UI.WebControls.DropDownList ddlfuzerenid;
        protected global::System.Web.UI.WebControls.TextBox txtfujian;
        protected global::System.Web.UI.WebControls.TextBox txtbeizhu;
        protected global::System.Web.UI.WebControls.DropDownList ddlzichanfenleiid;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Label labmsg;
    }
}
