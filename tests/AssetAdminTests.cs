/*
 * End-to-end page tests. Each test first deletes and seeds the tables it relies on through
 * Web.Sql, signs in with Web.SignIn, then posts button clicks with form values. It checks the
 * returned HTML, the redirect Location or the database afterwards. Count counts regex matches in
 * the page text, which is how the tests measure how many rows a grid shows.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace tests
{
    public class AssetAdminTests
    {
        const string Assets = "renroren/caichan/caichan.aspx", Mine = "renroren/caichan/caichanzong.aspx", Admins = "renroren/guanliyuan/guanliyuan.aspx";

        static int Count(string page, string pattern) { return Regex.Matches(page, pattern).Count; }

        /// <summary>Three in-stock 电脑 assets of category 1 handled by user 1 in March, plus one asset failing each other filter.</summary>
        static Web AssetSearch(string start = "2026-03-01", string end = "2026-03-31", string pageSize = "10")
        {
            Web.Sql("delete from zichanfenlei; delete from caichanxinxi; delete from zhanghu");
            Web.Sql("insert into zichanfenlei (id, Zichanfenleiid, ZichanfenleiName) values (1, 1, '电脑'), (2, 2, '桌椅'); insert into zhanghu (id, caozuo) values (3, '入库')");
            // Every row gets addr 3, the id of the single zhanghu row, whose caozuo is 入库; this is
            // what the three ">入库</span>" matches below count.
            string insert = "insert into caichanxinxi (id, caichanshijian, zhuangtai, zichanfenleiid, zichanmingcheng, jingshouren, addr) values (@p0, @p1, @p2, @p3, @p4, @p5, 3)";
            for (int i = 1; i <= 3; i++) Web.Sql(insert, i, new DateTime(2026, 3, i), 0, 1, "电脑" + i, 1);
            // Row 4 fails the state filter, row 5 the category, row 6 the name (椅子6 lacks 电脑), and
            // row 7 the March range, so the search finds only ids 1 to 3.
            Web.Sql(insert, 4, new DateTime(2026, 3, 4), 1, 1, "电脑4", 1);
            Web.Sql(insert, 5, new DateTime(2026, 3, 5), 0, 2, "电脑5", 1);
            Web.Sql(insert, 6, new DateTime(2026, 3, 6), 0, 1, "椅子6", 1);
            Web.Sql(insert, 7, new DateTime(2026, 4, 7), 0, 1, "电脑7", 1);
            var web = Web.SignIn();
            web.Get(Assets);
            web.Click(Assets, "ImageButton2", "ddlzichanfenleiid", "1", "ddljingshouren", "1", "txtzichan", "电脑", "txtshijian1", start, "txtshijian2", end, "TxtPageSize", pageSize);
            return web;
        }

        [Fact]
        public void AssetSearchAndDateChecks()
        {
            var web = AssetSearch();
            Assert.Equal(3, Count(web.Page, "<td>电脑\\d</td>"));
            Assert.Contains("<td>电脑3</td>", web.Page);
            Assert.Equal(3, Count(web.Page, ">入库</span>"));
            Assert.Contains("alert('请选择开始时间!')", AssetSearch("").Page);
            Assert.Contains("alert('请选择结束时间!')", AssetSearch("2026-03-01", "").Page);
            Assert.Contains("alert('开始时间不能大于结束时间!')", AssetSearch("2026-04-01", "2026-03-01").Page);
        }

        [Fact]
        public void AssetPagingDeleteAndRedirects()
        {
            // Three matches at two per page make two pages: page 1 shows two rows, the last page
            // shows only 电脑3, and the next and first arrows switch to their _disable images on the
            // last and first page.
            var web = AssetSearch(pageSize: "2");
            Assert.Equal(2, Count(web.Page, "<td>电脑\\d</td>"));
            Assert.Contains("src=\"../images/nextpage.gif\"", web.Page);
            Assert.Contains("<td>电脑3</td>", web.Click(Assets, "BtnLast"));
            Assert.Contains("src=\"../images/nextpage_disable.gif\"", web.Page);
            Assert.Contains("src=\"../images/firstpage.gif\"", web.Page);
            web.Click(Assets, "BtnFirst");
            Assert.Contains("src=\"../images/firstpage_disable.gif\"", web.Page);
            Assert.Contains("<span id=\"LabCurrentPage\">2</span>", web.Click(Assets, "BtnNext"));
            Assert.Contains("<span id=\"LabCurrentPage\">1</span>", web.Click(Assets, "ButtonGo", "GoPage", "1"));
            // A non-numeric GoPage still answers with page 1's rows.
            Assert.Contains("<td>电脑1</td>", web.Click(Assets, "ButtonGo", "GoPage", "x"));
            // GridView names its header row ctl01, so ctl02 is the first data row, which is id 1
            // on page 1.
            Assert.Contains("alert('删除成功!')", web.Click(Assets, "gdv$ctl02$ImageButton2"));
            Assert.Equal(0L, Web.Sql("select count(1) from caichanxinxi where id=1"));
            foreach (var button in new[] { "ImageButton1:view", "ImageButton3:caichanedit", "ImageButton4:edit" })
            {
                // AssetSearch reseeds all seven rows and reopens the page, so ctl03, the second
                // data row, is id 2 for each button.
                web = AssetSearch();
                web.Click(Assets, "gdv$ctl03$" + button.Split(':')[0]);
                Assert.Equal("/renroren/caichan/" + button.Split(':')[1] + ".aspx?id=2", web.Location);
            }
        }

        [Fact]
        public void MyAssetsPageExportAndSignIn()
        {
            Web.Sql("delete from zichanxinxi; delete from dwdzd; delete from rygw; delete from xmxl; delete from zichanfenlei");
            Web.Sql("insert into zichanfenlei (Zichanfenleiid, ZichanfenleiName) values (1, '电脑'); insert into dwdzd (xm, gwid, ls) values ('张三', 1, 'a'), ('王五', 1, 'a'); insert into rygw (gwid, ls) values (1, 'a')");
            // Assets 1 to 20 have baoxiuyuan 张三 and asset 21 has 王五; the page lists 20 of them,
            // which is why BtnLast ends at Z20.
            for (int i = 1; i <= 21; i++)
            {
                Web.Sql("insert into zichanxinxi (id, Zichanfenleiid, baoxiuyuan) values (@p0, 1, @p1)", i, i == 21 ? "王五" : "张三");
                Web.Sql("insert into xmxl (id, xmid, zd) values (@p0, @p0, @p1)", i, "Z" + i);
            }
            var web = Web.SignIn();
            // At the default size of 15, page 1 shows 15 rows, page 2 the remaining 5, and GoPage
            // 2 starts at Z16.
            Assert.Equal(15, Count(web.Get(Mine), "<td>Z\\d+</td>"));
            Assert.Equal(5, Count(web.Click(Mine, "BtnNext"), "<td>Z\\d+</td>"));
            Assert.Contains("<td>Z1</td>", web.Click(Mine, "BtnFirst"));
            Assert.Contains("<td>Z20</td>", web.Click(Mine, "BtnLast"));
            Assert.Contains("<td>Z1</td>", web.Click(Mine, "BtnPre"));
            Assert.Contains("<td>Z16</td>", web.Click(Mine, "ButtonGo", "GoPage", "2"));
            Assert.Equal(5, Count(web.Click(Mine, "BtnFirst", "TxtPageSize", "5"), "<td>Z\\d+</td>"));
            // The export lists all 20 rows regardless of the page size of 5 and comes back as an
            // .xls attachment.
            Assert.Equal(20, Count(web.Click(Mine, "ImageButton2"), "<td>Z\\d+</td>"));
            Assert.EndsWith(".xls", web.Response.Content.Headers.ContentDisposition.FileName);
            // A Web that never signed in is redirected to Login.aspx.
            var stranger = new Web();
            stranger.Get(Mine);
            Assert.Equal("/renroren/Login.aspx", stranger.Location);
        }

        [Fact]
        public void AdministratorsListFiltersAndAlerts()
        {
            Web.Sql("delete from [管理员]; delete from zhiwu; insert into zhiwu (zhiwu) values ('经理'), ('职员')");
            // Ids 1 to 6 are named 张 and 7 to 12 李, even ids are 女, and ids 3, 6, 9 and 12 are 经理.
            for (int i = 1; i <= 12; i++)
                Web.Sql("insert into [管理员] ([编号], [姓名], [性别], [职务]) values (@p0, @p1, @p2, @p3)", i, (i <= 6 ? "张" : "李") + i + "号", i % 2 == 0 ? "女" : "男", i % 3 == 0 ? "经理" : "职员");
            var web = Web.SignIn();
            Assert.Equal(10, Count(web.Get(Admins), "号</td>"));
            Assert.Contains("<td>张3号</td>", web.Page);
            Assert.Contains("<option value=\"经理\">经理</option>", web.Page);
            // Twelve rows at ten per page leave two rows on page 2, and the assertions place 张1号
            // among them.
            Assert.Equal(2, Count(web.Click(Admins, "BtnNext"), "号</td>"));
            Assert.Contains("<td>张1号</td>", web.Page);
            web.Click(Admins, "BtnFirst");
            Assert.Contains("<td>张1号</td>", web.Click(Admins, "ButtonGo", "GoPage", "2"));
            // The filters combine: 张 gives ids 1 to 6, 经理 gives 3, 6, 9 and 12, and 女 gives the
            // six even ids. 李 with 经理 and 女 leaves only id 12.
            Assert.Equal(6, Count(web.Click(Admins, "ImageButton3", "txtxm", "张"), "号</td>"));
            Assert.Equal(4, Count(web.Click(Admins, "ImageButton3", "txtxm", "", "ddlzhiwu", "经理"), "号</td>"));
            Assert.Equal(6, Count(web.Click(Admins, "ImageButton3", "ddlzhiwu", "全部", "ddlxb", "女"), "号</td>"));
            web.Click(Admins, "ImageButton3", "txtxm", "李", "ddlzhiwu", "经理", "ddlxb", "女");
            Assert.Contains("<td>李12号</td>", web.Page);
            Assert.Equal(1, Count(web.Page, "号</td>"));
            // A name containing "order by" text yields an empty list.
            Assert.Equal(0, Count(web.Click(Admins, "ImageButton3", "txtxm", "bar order by x", "ddlzhiwu", "全部", "ddlxb", "全部"), "号</td>"));
            Assert.Contains("alert('前台页面暂时还没有开通\\n数据还没导入')", web.Click(Admins, "ImageButton2"));
            Assert.Contains("alert('数据库备份,请在数据库备份功能下备份\\n数据还没导入')", web.Click(Admins, "ImageButton4"));
            web.Click(Admins, "ImageButton1");
            Assert.Equal("/renroren/guanliyuan/glyinfo.aspx", web.Location);
            Assert.Contains("id=\"txtuserxm\"", web.Get("renroren/guanliyuan/glyinfo.aspx"));
            var stranger = new Web();
            stranger.Get(Admins);
            Assert.Equal("/renroren/Login.aspx", stranger.Location);
        }
    }
}
