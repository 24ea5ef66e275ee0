namespace renroren.xtshezhi
{
    public partial class zhiwu
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton5;
        protected global::System.Web.UI.WebControls.GridView gdv;
        protected global::System.Web.UI.WebControls.ImageButton BtnFirst;
        protected global::System.Web.UI.WebControls.ImageButton BtnPre;
        protected global::System.Web.UI.WebControls.ImageButton BtnNext;
        protected global::System.Web.UI.WebControls.ImageButton BtnLast;
        protected global::System.Web.UI.WebControls.Label LabCurrentPage;
        protected global::System.Web.UI.WebControls.Label LabPageSum;
        protected global::System.Web.UI.WebControls.TextBox TxtPageSize;
        protected global::System.Web.UI.WebControls.TextBox GoPage;
        protected global::System.Web.UI.WebControls.ImageButton ButtonGo;
    }
}
