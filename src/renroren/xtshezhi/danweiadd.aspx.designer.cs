namespace renroren.xtshezhi
{
    public partial class danweiadd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtbianhao;
        protected global::System.Web.UI.WebControls.TextBox txtdanwei;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Label labmsg;
    }
}
