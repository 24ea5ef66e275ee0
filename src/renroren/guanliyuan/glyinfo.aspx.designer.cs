namespace renroren.guanliyuan
{
    public partial class glyinfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.TextBox txtxm;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.HiddenField hidxm;
        protected global::System.Web.UI.WebControls.TextBox txtuserxm;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RadioButtonList rblxb;
        protected global::System.Web.UI.WebControls.TextBox txtpwd1;
        protected global::System.Web.UI.WebControls.TextBox txtpwd2;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtcard;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtshijian;
        protected global::System.Web.UI.WebControls.DropDownList ddlzhiwu;
        protected global::System.Web.UI.WebControls.TextBox txttel;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::System.Web.UI.WebControls.TextBox txtweixin;
        protected global::System.Web.UI.WebControls.DropDownList ddljueseid;
        protected global::System.Web.UI.WebControls.TextBox txtbeizhu;
        protected global::System.Web.UI.WebControls.Label labmsg;
    }
}
