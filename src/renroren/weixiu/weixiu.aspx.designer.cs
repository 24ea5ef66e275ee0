namespace renroren.weixiu
{

    public partial class weixiu
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ImageButton ImageButton1;
        protected System.Web.UI.WebControls.ImageButton ImageButton5;
        protected System.Web.UI.WebControls.ImageButton ImageButton3;
        protected System.Web.UI.WebControls.ImageButton ImageButton2;
        protected System.Web.UI.WebControls.DropDownList ddlzichanfenleiid;
        protected System.Web.UI.WebControls.TextBox txtzichan;
        protected System.Web.UI.WebControls.DropDownList ddljingshouren;
        protected System.Web.UI.WebControls.TextBox txtshijian1;
        protected System.Web.UI.WebControls.TextBox txtshijian2;
        protected System.Web.UI.WebControls.ImageButton ImageButton4;
        protected System.Web.UI.WebControls.GridView gdv;
        protected System.Web.UI.WebControls.ImageButton BtnFirst;
        protected System.Web.UI.WebControls.ImageButton BtnPre;
        protected System.Web.UI.WebControls.ImageButton BtnNext;
        protected System.Web.UI.WebControls.ImageButton BtnLast;
        protected System.Web.UI.WebControls.Label LabCurrentPage;
        protected System.Web.UI.WebControls.Label LabPageSum;
        protected System.Web.UI.WebControls.TextBox TxtPageSize;
        protected System.Web.UI.WebControls.TextBox GoPage;
        protected System.Web.UI.WebControls.ImageButton ButtonGo;
    }
}
