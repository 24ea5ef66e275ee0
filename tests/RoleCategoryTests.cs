/*
 * Covers the role list (juese): paging, edit, add and delete driven by row checkboxes, and the
 * role-add page showing the permissions panel only for level 3. Also covers the category page's
 * window-opening buttons, and category edits that are refused once a zichanxinxi row uses the
 * category. RolesPage resets juese to R1..Rn and opens the list without signing in.
 */
using Xunit;

namespace tests
{
    public class RoleCategoryTests
    {
        const string Roles = "renroren/xtshezhi/juese.aspx";

        /// <summary>
        /// Rows go in as R1..Rcount in order, so which rows appear on each page is predictable. The
        /// returned Web already holds the list, ready for Click.
        /// </summary>
        static Web RolesPage(int count)
        {
            Web.Sql("delete from juese");
            for (int i = 1; i <= count; i++) Web.Sql("insert into juese (bianhao, juese) values (@p0, @p1)", "R" + i, "角色" + i);
            var web = new Web();
            web.Get(Roles);
            return web;
        }

        [Fact]
        public void RoleListPages()
        {
            var web = RolesPage(7);
            // Seven rows make three pages, and the clicks below confirm three rows per page: Next
            // starts at R4 and Last shows R7.
            Assert.Contains("<span id=\"LabPageSum\">3</span>", web.Page);
            Assert.Contains("<td>R4</td>", web.Click(Roles, "BtnNext"));
            Assert.Contains("<td>R7</td>", web.Click(Roles, "BtnLast"));
            Assert.Contains("<td>R4</td>", web.Click(Roles, "BtnPre"));
            Assert.Contains("<td>R1</td>", web.Click(Roles, "BtnFirst"));
            Assert.Contains("<td>R4</td>", web.Click(Roles, "ButtonGo", "GoPage", "2"));
            Assert.Contains("alert('页数输入错误！')", web.Click(Roles, "ButtonGo", "GoPage", "9"));
        }

        [Fact]
        public void RoleEditAddAndDelete()
        {
            var web = RolesPage(4);
            Assert.Contains("alert('请选择一个角色！')", web.Click(Roles, "ImageButton1"));
            web.Click(Roles, "ImageButton1", "gdv$ctl03$cbSelect", "on");
            Assert.Equal("/renroren/xtshezhi/jueseadd.aspx", web.Location);
            // The redirect left no form in Page, so the list is reloaded before the next click.
            web = RolesPage(4);
            web.Click(Roles, "ImageButton3");
            Assert.Equal("/renroren/xtshezhi/jueseadd.aspx?flag=add", web.Location);
            web.Get(Roles);
            Assert.Contains("alert('请选择一个角色！')", web.Click(Roles, "ImageButton5"));
            web.Click(Roles, "ImageButton5", "gdv$ctl02$cbSelect", "on", "gdv$ctl04$cbSelect", "on");
            Assert.Equal(2L, Web.Sql("select count(1) from juese"));
            Assert.Equal(0L, Web.Sql("select count(1) from juese where bianhao in ('R1', 'R3')"));
        }

        [Fact]
        public void RoleDeleteOnLastPageShowsNewLastPage()
        {
            // Fourteen rows make five pages, and the last page holds R13 and R14. Deleting both
            // leaves twelve rows, so the view must drop to page 4 of 4, and Prev from there shows
            // page 3 starting at R7.
            var web = RolesPage(14);
            web.Click(Roles, "BtnLast");
            web.Click(Roles, "ImageButton5", "gdv$ctl02$cbSelect", "on", "gdv$ctl03$cbSelect", "on");
            Assert.Contains("<span id=\"LabCurrentPage\">4</span>", web.Page);
            Assert.Contains("<span id=\"LabPageSum\">4</span>", web.Page);
            Assert.Contains("<td>R7</td>", web.Click(Roles, "BtnPre"));
        }

        [Fact]
        public void RoleAddShowsPermissionsOnlyForLevel3()
        {
            var web = new Web();
            Assert.DoesNotContain("id=\"qx\"", web.Get("renroren/xtshezhi/jueseadd.aspx"));
            // Setting __EVENTTARGET to rblqx$2 imitates the radio list posting back on its own
            // when value 3 is chosen.
            web.Post("renroren/xtshezhi/jueseadd.aspx", "__EVENTTARGET", "rblqx$2", "rblqx", "3");
            Assert.Contains("id=\"qx\"", web.Page);
            Assert.DoesNotContain("disabled", web.Page);
            web.Post("renroren/xtshezhi/jueseadd.aspx", "__EVENTTARGET", "rblqx$1", "rblqx", "2");
            Assert.DoesNotContain("id=\"qx\"", web.Page);
            // GetUninitializedObject builds the page without running its constructor or any
            // request, so treecheck can be called directly.
            var page = (renroren.xtshezhi.jueseadd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(renroren.xtshezhi.jueseadd));
            Assert.True(page.treecheck("1,2", "2"));
            // "1, 2" with a space does not match "2", so list items are compared exactly, without
            // trimming.
            Assert.False(page.treecheck("1, 2", "2"));
        }

        [Fact]
        public void CategoryListButtonsOpenWindows()
        {
            // The zhiwu rows are what the zichanfenlei.aspx page lists in its grid.
            Web.Sql("delete from zhiwu; insert into zhiwu (bianhao, zhiwu) values ('Z1', '经理')");
            var web = new Web();
            Assert.Contains("<td>经理</td>", web.Get("renroren/xtshezhi/zichanfenlei.aspx"));
            // Both buttons reply with a window.open script rather than a redirect.
            Assert.Contains("window.open('zhiwuadd.aspx'", web.Click("renroren/xtshezhi/zichanfenlei.aspx", "ImageButton3"));
            Assert.Contains("window.open('huiyuan.aspx'", web.Click("renroren/xtshezhi/zichanfenlei.aspx", "ImageButton5"));
        }

        [Fact]
        public void CategoryEditUpdatesOnlyUnusedCategories()
        {
            Web.Sql("delete from zichanfenlei; delete from zichanxinxi");
            Web.Sql("insert into zichanfenlei (id, Zichanfenleiid, bianhao, zichanfenlei) values (1, 1, 'F1', '桌椅'), (2, 2, 'F2', '电脑')");
            // A zichanxinxi row pointing at category 2 makes that category count as in use.
            Web.Sql("insert into zichanxinxi (Zichanfenleiid) values (2)");
            var web = new Web();
            Assert.Contains("value=\"桌椅\"", web.Get("renroren/xtshezhi/xzichanfenleiedit.aspx?id=1"));
            web.Click("renroren/xtshezhi/xzichanfenleiedit.aspx?id=1", "ImageButton1", "txtbianhao", "F9", "txtzichanfenlei", "家具");
            Assert.Equal("/renroren/xtshezhi/zichanfenlei.aspx", web.Location);
            Assert.Equal("家具", Web.Sql("select zichanfenlei from zichanfenlei where id=1 and bianhao='F9'"));
            web.Get("renroren/xtshezhi/xzichanfenleiedit.aspx?id=2");
            Assert.Contains("alert('该资产分类已被使用,请重新选择!')", web.Click("renroren/xtshezhi/xzichanfenleiedit.aspx?id=2", "ImageButton1", "txtzichanfenlei", "家具"));
            // The refused edit must leave category 2's name unchanged.
            Assert.Equal("电脑", Web.Sql("select zichanfenlei from zichanfenlei where id=2"));
        }
    }
}
