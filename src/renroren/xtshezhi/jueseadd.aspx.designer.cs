namespace renroren.xtshezhi
{
    public partial class jueseadd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.TextBox txtbianhao;
        protected global::System.Web.UI.WebControls.TextBox txtjuese;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RadioButtonList rblqx;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow qx;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.TextBox txtshuoming;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
