/*
 * Shows a paged, filtered list of caichanxinxi rows and handles paging, searching, row navigation
 * and delete. BindGrid is the single data path: it reads the filter controls and TxtPageSize,
 * calls PagerValues.GetData with the zero-based _PageIndex, binds gdv, writes totals to
 * LabPageSum, LabCurrentPage and GoPage, and swaps the pager button images. The paging fields are
 * not kept between requests, so each postback handler first rebuilds _PageIndex from
 * LabCurrentPage or GoPage and then calls BindGrid. Each row's buttons carry the row id in
 * CommandArgument, which the redirect and delete handlers read back.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace renroren.caichan
{
    public partial class caichan : System.Web.UI.Page
    {

        #region 分页属性设置

        /// <summary>
        /// Rows per page, re-read from TxtPageSize on every bind.
        /// </summary>
        private int _PageSize;// 每页显示行号
        /// <summary>
        /// Total number of matching records, taken from the second result table.
        /// </summary>
        private int _RecordCount;// 记录总数
        private int _PageCount;// 总页数
        /// <summary>
        /// Zero-based when passed to GetData; BindGrid then increments it to the one-based page
        /// used for display and for choosing button images.
        /// </summary>
        private int _PageIndex;// 页索引

        #endregion

        #region 页面初始加载

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound here only on first load; postback handlers set _PageIndex and call
            // BindGrid themselves.
            if (!IsPostBack)
            {
                BindGrid();
            }
            
        }

        #endregion

        //绑定列表
        private void BindGrid()
        {
            int zichanfenleiid = Convert.ToInt32(ddlzichanfenleiid.SelectedItem.Value);
            // Single quotes are doubled because these texts are placed inside quoted literals in
            // the filter string below.
            string zichanmingcheng=txtzichan.Text.Trim().Replace("'", "''");
            int jingshouren=Convert.ToInt32(ddljingshouren.SelectedItem.Value);
            string caichanshijian1=txtshijian1.Text.Trim().Replace("'", "''");
            string caichanshijian2=txtshijian2.Text.Trim().Replace("'", "''");

            // Must be a positive integer: empty or non-numeric text throws, and zero makes the
            // page-count division below throw.
            _PageSize = Convert.ToInt32(TxtPageSize.Text);
            // Pressing Enter in GoPage posts back as if ButtonGo had been clicked.
            GoPage.Attributes.Add("onkeydown", "if (event.keyCode==13) { __doPostBack('ButtonGo','')}");

            // Only rows with zhuangtai=0 are listed, and both caichanshijian bounds are inclusive.
            DataSet ds = renroren.value.PagerValues.GetData("获取资产采存信息", "caichanxinxi", "caichanshijian", "id asc", " and zhuangtai=0 and zichanfenleiid=" + zichanfenleiid + " and zichanmingcheng like '%" + zichanmingcheng + "%' and jingshouren=" + jingshouren + " and caichanshijian>='" + caichanshijian1 + "' and caichanshijian<='" + caichanshijian2 + "'", _PageIndex, _PageSize);
            DataTable dt = ds.Tables[0];
            // Table 0 holds the current page's rows; the total count in table 1 is read only when
            // this page is not empty.
            if (dt.Rows.Count > 0)
            {
                _RecordCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
                LabPageSum.Text = Convert.ToString(_RecordCount);
                // Ceiling division. For example, 23 records at 10 per page gives 23%10=3, so
                // 23/10+1=3 pages, while 20 records gives exactly 2.
                _PageCount = ((_RecordCount % _PageSize) == 0 ? (_RecordCount / _PageSize) : (_RecordCount / _PageSize + 1));
                //总页数
                this._PageIndex++;//转为从1起的页数，下面按钮图片也按此判断
                LabCurrentPage.Text = Convert.ToString(this._PageIndex);
                // GoPage is overwritten with the total page count, replacing whatever number the
                // user typed.
                GoPage.Text = Convert.ToString(this._PageCount);
                if (_PageIndex > 1)
                {
                    gdv.DataSource = dt;

                }
                else
                {
                    gdv.DataSource = dt;
                }
                gdv.DataBind();
                if (_PageIndex == 0)
                {
                    this.BtnFirst.ImageUrl = "../images/firstpage_disable.gif";
                    this.BtnPre.ImageUrl = "../images/prepage_disable.gif";
                    if (_PageCount > 1)
                    {
                        this.BtnNext.ImageUrl = "../images/nextpage.gif";
                        this.BtnLast.ImageUrl = "../images/lastpage.gif";
                    }
                    else
                    {
                        this.BtnNext.ImageUrl = "../images/nextpage_disable.gif";
                        this.BtnLast.ImageUrl = "../images/lastpage_disable.gif";
                    }
                }
                else if (_PageIndex == 1)
                {
                    // First page: first and previous are disabled, and next and last are enabled
                    // only when there is more than one page.
                    this.BtnFirst.ImageUrl = "../images/firstpage_disable.gif";
                    this.BtnPre.ImageUrl = "../images/prepage_disable.gif";
                    if (_PageCount > 1)
                    {
                        this.BtnNext.ImageUrl = "../images/nextpage.gif";
                        this.BtnLast.ImageUrl = "../images/lastpage.gif";
                    }
                    else
                    {
                        this.BtnNext.ImageUrl = "../images/nextpage_disable.gif";
                        this.BtnLast.ImageUrl = "../images/lastpage_disable.gif";

                    }
                }
                else if (_PageIndex == this._PageCount)
                {
                    // Last of several pages: next and last are disabled, and first and previous
                    // are enabled only when earlier pages exist.
                    this.BtnNext.ImageUrl = "../images/nextpage_disable.gif";
                    this.BtnLast.ImageUrl = "../images/lastpage_disable.gif";
                    if (_PageIndex > 1)
                    {
                        this.BtnFirst.ImageUrl = "../images/firstpage.gif";
                        this.BtnPre.ImageUrl = "../images/prepage.gif";

                    }
                    else
                    {
                        this.BtnFirst.ImageUrl = "../images/firstpage_disable.gif";
                        this.BtnPre.ImageUrl = "../images/prepage_disable.gif";
                    }
                }
                else
                {
                    // Middle page: all four pager buttons are enabled.
                    this.BtnNext.ImageUrl = "../images/nextpage.gif";
                    this.BtnLast.ImageUrl = "../images/lastpage.gif";
                    this.BtnFirst.ImageUrl = "../images/firstpage.gif";
                    this.BtnPre.ImageUrl = "../images/prepage.gif";
                }
            }
            else
            {
                // With no rows the grid is cleared, and the page labels keep their previous text.
                gdv.DataSource = null;
                gdv.DataBind();
            }

            // Grid row indexes match dt rows because gdv was bound to dt. When the grid is empty
            // the loop does nothing.
            foreach (GridViewRow rows in gdv.Rows)
            {
                ImageButton imgBtn1 = (ImageButton)rows.FindControl("ImageButton1");
                imgBtn1.CommandArgument = dt.Rows[rows.RowIndex]["id"].ToString();
                imgBtn1.CommandName = dt.Rows[rows.RowIndex]["id"].ToString();

                ImageButton imgBtn2 = (ImageButton)rows.FindControl("ImageButton2");
                imgBtn2.CommandArgument = dt.Rows[rows.RowIndex]["id"].ToString();
                imgBtn2.CommandName = dt.Rows[rows.RowIndex]["id"].ToString();

                Label labcaozuo = (Label)rows.FindControl("labcaozuo");
                // One extra query per row looks up caozuo in zhanghu, through the addr value of
                // that caichanxinxi row.
                labcaozuo.Text = renroren.DBcon.BoxClass.GetSingleString("select caozuo from zhanghu where id=(select addr from caichanxinxi where id=" + dt.Rows[rows.RowIndex]["id"].ToString() + ")");
            }
        }




        //“GO”按钮事件
        protected void ButtonGo_Click(object sender, ImageClickEventArgs e)
        {
            int page;
            // Non-numeric input and values below 1 are ignored. There is no upper bound here, so a
            // page past the end returns no rows.
            if (!int.TryParse(GoPage.Text, out page) || page < 1)
                return;
            this._PageIndex = page - 1;
            BindGrid();
            // When the requested page has no rows, BindGrid leaves LabCurrentPage unchanged, so it
            // is set here as well.
            LabCurrentPage.Text = page.ToString();//BindGrid已把GoPage改为总页数

        }

      
        //底部页码按钮变化
        protected void PagerButtonClick(object sender, ImageClickEventArgs e)
        {
            ImageButton btn = (ImageButton)sender;
            // The button's CommandArgument chooses the action. Any other value keeps the current
            // page and just rebinds.
            string PagerType = btn.CommandArgument;
            int CurrentPage = Convert.ToInt32(LabCurrentPage.Text);
            switch (PagerType)
            {
                case "Pre":
                    if (CurrentPage > 1)
                        CurrentPage = CurrentPage - 1;
                    break;
                case "Next":
                    CurrentPage = CurrentPage + 1;
                    break;
                case "First":
                    CurrentPage = 1;
                    break;
                case "Last":
                    // The last page is worked out from the record count. For example, 23 records
                    // at size 10 gives (23-1)/10+1=3, and 20 records gives 19/10+1=2.
                    CurrentPage = (Convert.ToInt32(LabPageSum.Text) - 1) / Convert.ToInt32(TxtPageSize.Text) + 1;//LabPageSum为记录数
                    break;
            }
            this._PageIndex = CurrentPage - 1;
            // This is set before BindGrid so the label holds the target page even when that page
            // returns no rows.
            LabCurrentPage.Text = CurrentPage.ToString();
            BindGrid();
        }

        //查看
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton ib = (ImageButton)sender;
            string id = ib.CommandArgument;
            // The row id taken from CommandArgument is passed unchanged in the query string.
            Response.Redirect("view.aspx?id=" + id + "");
        }

        //编辑
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton ib = (ImageButton)sender;
            string id = ib.CommandArgument;
            Response.Redirect("caichanedit.aspx?id=" + id + "");
        }

        //“删除”按钮事件
        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton ib = (ImageButton)sender;
            string id = ib.CommandArgument;
            // Throws if CommandArgument is not numeric.
            int deletedId = Convert.ToInt32(id);
            renroren.DBcon.PrivateRelevance.DeleteInfo deleteInfo = new renroren.DBcon.PrivateRelevance.DeleteInfo();
            // After the delete, the written script shows an alert and reloads the same URL as a
            // GET, so Page_Load rebinds from the first page.
            deleteInfo.DeleteById(deletedId, "caichanxinxi");
            //删除成功后提示信息
            Response.Write("<script language='javascript'>alert('删除成功!');window.location.href=window.location.href;</script>");
        }

        /// <summary>
        /// The empty body stops the page from checking that server controls render inside a server
        /// form tag.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        { }

        //查询
        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            // The raw, untrimmed-of-quotes values are checked here; BindGrid re-reads the same
            // boxes and escapes quotes itself.
            string shijian1=txtshijian1.Text.Trim();
            string shijian2=txtshijian2.Text.Trim();

            //判断开始时间是否为空
            if (shijian1 == "")
            {
                lsys.basicsystem.WinF.WebJs.Redirect("请选择开始时间!");
            }
            else if (shijian2 == "")//判断结束时间是否为空
            {
                lsys.basicsystem.WinF.WebJs.Redirect("请选择结束时间!");
            }
            else if (Convert.ToDateTime(shijian1) > Convert.ToDateTime(shijian2))//判断开始时间是否大于结束时间
            {
                lsys.basicsystem.WinF.WebJs.Redirect("开始时间不能大于结束时间!");
            }

            BindGrid();
        }

        //更新资产状态
        private void GengxinZhuangtai(string id, string caichanid)
        {
            // Both statements go to ExcuteSqlOrPro together. The first sets zhuangtai=1, which
            // removes the row from this list because it shows only zhuangtai=0. The second sets
            // weibaoxiuzhong=1 on the zichanxinxi row that the record references.
            renroren.DBcon.BoxClass.ExcuteSqlOrPro("update caichanxinxi set zhuangtai=1 where id=" + Convert.ToInt32(id) + "", "update zichanxinxi set weibaoxiuzhong=1 where id=(select zichanxinxiid from caichanxinxi where id=" + Convert.ToInt32(caichanid) + ")");
        }


        //详情
        protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton ib = (ImageButton)sender;
            string id = ib.CommandArgument;
            // This button opens edit.aspx, while ImageButton3 opens caichanedit.aspx; both pass
            // the row id.
            Response.Redirect("edit.aspx?id=" + id + "");
        }

        

     
    }
}
