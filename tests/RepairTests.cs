/*
 * Covers the repair list and repair edit pages. On the list page it tests search filters, the
 * pager and its alerts, reset and background buttons, and export to a tab-separated data.xls. On
 * the edit page it tests saving, including an empty date, a non-numeric quantity and a missing id.
 * Repairs rebuilds the same twelve rows and signs in each time, so every test starts from a fresh
 * list page.
 */
using System;
using Xunit;

namespace tests
{
    public class RepairTests
    {
        /// <summary>
        /// On the list page, controls sit inside the master page's ContentPlaceHolder1, so their
        /// posted names need the P prefix. The edit page's fields are posted without it.
        /// </summary>
        const string List = "renroren/weixiu/weixiu.aspx", P = "ctl00$ContentPlaceHolder1$";

        /// <summary>12 repairs numbered 0-11: even ones 电脑 in category 1, odd ones 椅子 in 2; handler 1 or 50; March for 0-5, April after.</summary>
        static Web Repairs()
        {
            Web.Sql("delete from zichanfenlei; delete from tb_weixiu; delete from tblAdminUser where ID=50; delete from tb_danwei");
            Web.Sql("insert into zichanfenlei (id, Zichanfenleiid, ZichanfenleiName) values (1, 1, '电脑'), (2, 2, '桌椅'); insert into tblAdminUser (ID, Name) values (50, '王五'); insert into tb_danwei (danweiid, dwmc) values (7, '台'), (8, '把')");
            // For example, i=5 gives category 2, zichan 椅子5, handler 1 (5%4=1) and 2026-03-06. i=6
            // gives category 1, 电脑6, handler 50 (6%4=2) and 2026-04-07.
            for (int i = 0; i < 12; i++)
                Web.Sql("insert into tb_weixiu (weixiuid, zichanfenleiid, zichan, jingshouren, guzhangshijian, baoxiuyuanyin, chuliqingkuang, weixiushijian, tijiaoren) values (@p0, @p1, @p2, @p3, @p4, '坏了', '已修', '2026-05-01', '张三')",
                    i, i % 2 + 1, (i % 2 == 0 ? "电脑" : "椅子") + i, i % 4 < 2 ? 1 : 50, new DateTime(2026, i < 6 ? 3 : 4, i + 1));
            // Signing in after seeding means the first GET of the list already shows all twelve
            // rows and the dropdown options.
            var web = Web.SignIn();
            web.Get(List);
            return web;
        }

        [Fact]
        public void ListAndSearch()
        {
            var web = Repairs();
            Assert.Contains("<option value=\"1\">电脑</option>", web.Page);
            Assert.Contains("<option value=\"50\">王五</option>", web.Page);
            Assert.Contains("weixiuedit.aspx?id=9", web.Page);
            // The filters keep even ids (category 1, 电脑) with i%4<2 (handler 1) dated in March,
            // i<6. That leaves ids 0 and 4. Id 8 is excluded because it is in April.
            web.Click(List, P + "ImageButton4", P + "ddlzichanfenleiid", "1", P + "txtzichan", "电脑", P + "ddljingshouren", "1", P + "txtshijian1", "2026-03-01", P + "txtshijian2", "2026-03-31");
            Assert.Contains("weixiuedit.aspx?id=0", web.Page);
            Assert.Contains("weixiuedit.aspx?id=4", web.Page);
            Assert.DoesNotContain("weixiuedit.aspx?id=8", web.Page);
            // The trailing quote stops the check from matching ids 10 and 11, which also start
            // with "id=1".
            Assert.DoesNotContain("weixiuedit.aspx?id=1\"", web.Page);
        }

        [Fact]
        public void Paging()
        {
            var web = Repairs();
            // The list spans two pages: BtnNext reaches id 11, and a second BtnNext already alerts
            // that this is the last page. Clicking First or Prev on page one gives an alert
            // instead of a reload.
            Assert.Contains("alert('当前为第一页')", web.Click(List, P + "BtnFirst"));
            Assert.Contains("alert('已经为第一页')", web.Click(List, P + "BtnPre"));
            Assert.Contains("weixiuedit.aspx?id=11", web.Click(List, P + "BtnNext"));
            Assert.Contains("alert('当前已经为最后一页')", web.Click(List, P + "BtnNext"));
            Assert.Contains("alert('当前为最后一页')", web.Click(List, P + "BtnLast"));
            Assert.Contains("weixiuedit.aspx?id=11", web.Page);
            Assert.Contains("weixiuedit.aspx?id=0", web.Click(List, P + "BtnFirst"));
            Assert.Contains("weixiuedit.aspx?id=11", web.Click(List, P + "BtnLast"));
            Assert.Contains("alert('你输入的页数有误')", web.Click(List, P + "ButtonGo", P + "GoPage", "3"));
            Assert.Contains("alert('你输入的页数有误')", web.Click(List, P + "ButtonGo", P + "GoPage", "x"));
            Assert.Contains("weixiuedit.aspx?id=11", web.Page);
            Assert.Contains("weixiuedit.aspx?id=0", web.Click(List, P + "ButtonGo", P + "GoPage", "1"));
        }

        [Fact]
        public void ResetMessageAndBackground()
        {
            var web = Repairs();
            // Searching fills the text box and selects category 2 and handler 50. ImageButton1
            // must then clear all three.
            web.Click(List, P + "ImageButton4", P + "ddlzichanfenleiid", "2", P + "txtzichan", "椅子", P + "ddljingshouren", "50");
            Assert.Contains("value=\"椅子\"", web.Page);
            web.Click(List, P + "ImageButton1");
            Assert.DoesNotContain("value=\"椅子\"", web.Page);
            Assert.DoesNotContain("selected=\"selected\" value=\"2\"", web.Page);
            Assert.DoesNotContain("selected=\"selected\" value=\"50\"", web.Page);
            Assert.Contains("alert('除json数据外，页面值恢复为新建进入的状态')", web.Click(List, P + "ImageButton3"));
            // ImageButton5 returns a fragment whose first element is the pagebg div rather than a
            // full page.
            Assert.StartsWith("<div id=\"pagebg\"", web.Click(List, P + "ImageButton5"));
        }

        [Fact]
        public void Export()
        {
            var web = Repairs();
            // Category 1 covers the six even ids. The header plus six rows plus the empty piece
            // after the final newline give the eight lines checked below.
            string[] lines = web.Click(List, P + "ImageButton2", P + "ddlzichanfenleiid", "1").Split('\n');
            Assert.Equal("data.xls", web.Response.Content.Headers.ContentDisposition.FileName);
            Assert.Equal("资产编号\t故障时间\t故障原因\t故障后处理情况\t建议然官方修\t还需购入新机\t晶寿人\t处理时间\t提交人\t", lines[0]);
            Assert.Equal(8, lines.Length);
            string[] zero = lines[1].Split('\t'), two = lines[2].Split('\t');
            // Id 0 (handler 1) exports an empty column 3 and 处理中 in column 7. Id 2 (handler 50)
            // exports 已修 and, in column 6, the name 王五 seeded for user 50.
            Assert.Equal(new[] { "0", "", "处理中", "张三" }, new[] { zero[0], zero[3], zero[7], zero[8] });
            Assert.Equal(new[] { "2", "已修", "王五" }, new[] { two[0], two[3], two[6] });
            // After the export, Page holds the file text, which has no hidden fields. The list is
            // fetched again so the next Click has view state to post.
            web.Get(List);
            Assert.Contains("alert('无可导出的数据')", web.Click(List, P + "ImageButton2", P + "txtzichan", "无此资产"));
            // When nothing matches, the page alerts and sends no attachment header.
            Assert.Null(web.Response.Content.Headers.ContentDisposition);
        }

        [Fact]
        public void EditRepair()
        {
            Repairs();
            var web = Web.SignIn();
            // Saved joins the columns with "|", so one scalar query checks every saved field at
            // once.
            const string Edit = "renroren/weixiu/weixiuedit.aspx?id=5", Saved = "select concat_ws('|', baoxiuyuanyin, shuliang, feiyong, date(weixiushijian), danwei, jingbanren, fuzerenid, zichanfenleiid) from tb_weixiu where weixiuid=5";
            string[] fields = { "txtbaoxiuyuanyin", "屏幕碎了", "txtshuliang", "3", "txtfeiyong", "120.50", "txtweixiushijian", "2026-06-01", "ddldanwei", "8", "ddljingbanren", "王五", "ddlfuzerenid", "50", "ddlzichanfenleiid", "1" };
            Assert.Contains("value=\"坏了\"", web.Get(Edit));
            Assert.Contains("修改成功", web.Click(Edit, "ImageButton1", fields));
            Assert.Equal("屏幕碎了|3|120.50|2026-06-01|8|王五|50|1", Web.Sql(Saved));
            // fields[7] is the txtweixiushijian value. Saving it empty stores today's date, as the
            // next assert shows.
            fields[7] = "";
            Assert.Contains("修改成功", web.Click(Edit, "ImageButton1", fields));
            Assert.Equal("屏幕碎了|3|120.50|" + DateTime.Today.ToString("yyyy-MM-dd") + "|8|王五|50|1", Web.Sql(Saved));
            // fields[3] is txtshuliang. A non-numeric quantity makes the save report failure.
            fields[3] = "x";
            Assert.Contains("修改失败", web.Click(Edit, "ImageButton1", fields));
            // Only ids 0 to 11 exist, so editing id 99 must fail.
            web.Get("renroren/weixiu/weixiuedit.aspx?id=99");
            Assert.Contains("修改失败", web.Click("renroren/weixiu/weixiuedit.aspx?id=99", "ImageButton1", "txtshuliang", "1", "txtfeiyong", "1"));
        }

        [Fact]
        public void ScrapPagesOpen()
        {
            // No sign-in here: both scrap pages must still render their input boxes.
            var web = new Web();
            Assert.Contains("id=\"txtzichan\"", web.Get("renroren/baofei/baofei.aspx"));
            Assert.Contains("id=\"txtyuanyin\"", web.Get("renroren/baofei/baofeiadd.aspx"));
        }
    }
}
