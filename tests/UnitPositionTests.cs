/*
 * Covers the unit, department and position pages. Add pages reject a duplicate number, and a user
 * without rights sees controls disabled. The unit list is tested for paging and for edit and
 * delete of the row picked through the grid's select postback. The position list is tested for
 * paging and filtering in world.zhiwu and for its three redirect buttons. UnitList reseeds seven
 * units and signs in, and SignInAsLisi recreates the restricted user.
 */
using Xunit;

namespace tests
{
    public class UnitPositionTests
    {
        const string Units = "renroren/xtshezhi/danwei.aspx", Positions = "renroren/xtshezhi/zhiwu.aspx";

        /// <summary>A signed-in user who may not type numbers and is no admin.</summary>
        static Web SignInAsLisi()
        {
            // Old lisi rows are removed first, so the inserts don't collide on a rerun.
            Web.Sql("delete from tblAdminUser where loginname='lisi'; delete from tblAdminUserGroup where loginname='lisi'");
            Web.Sql("insert into tblAdminUser (loginname, password, groupid, tianjiabianhao, manager) values ('lisi', '1', 1, '不允许', 'user'); insert into tblAdminUserGroup (loginname, GroupID, AdminGroupID) values ('lisi', 1, '1000000001')");
            return Web.SignIn("lisi", "1");
        }

        /// <summary>
        /// The same add checks run against both the department and unit pages, each with its own
        /// table.
        /// </summary>
        [Theory]
        [InlineData("bumenadd", "txtbumen", "tb_bumen")]
        [InlineData("danweiadd", "txtdanwei", "tb_danwei")]
        public void AddChecksTheNumber(string page, string nameBox, string table)
        {
            Web.Sql("delete from " + table);
            var web = Web.SignIn();
            web.Get("renroren/xtshezhi/" + page + ".aspx");
            Assert.Contains("添加成功", web.Click("renroren/xtshezhi/" + page + ".aspx", "ImageButton1", "txtbianhao", "N1", nameBox, "名称"));
            // A second add with the same number is refused, and the count below stays at one.
            Assert.Contains("该编号已存在！", web.Click("renroren/xtshezhi/" + page + ".aspx", "ImageButton1", "txtbianhao", "N1", nameBox, "名称"));
            Assert.Equal(1L, Web.Sql("select count(1) from " + table + " where bianhao='N1'"));
            // For lisi the add page contains a disabled control.
            Assert.Contains("disabled", SignInAsLisi().Get("renroren/xtshezhi/" + page + ".aspx"));
        }

        static Web UnitList()
        {
            Web.Sql("delete from tb_danwei");
            // D1..D7 are inserted in order. The list shows them newest first, so page one starts
            // at D7 and the last page holds only D1.
            for (int i = 1; i <= 7; i++) Web.Sql("insert into tb_danwei (bianhao, dwmc) values (@p0, '单位')", "D" + i);
            var web = Web.SignIn();
            web.Get(Units);
            return web;
        }

        [Fact]
        public void UnitListPages()
        {
            var web = UnitList();
            Assert.Contains("<span id=\"LabCurrentPage\">1</span>", web.Page);
            Assert.Contains("<td>D7</td>", web.Page);
            // On the first page BtnPre is rendered disabled with the aspNetDisabled class, and
            // BtnNext is disabled on the last page.
            Assert.Contains("id=\"BtnPre\" class=\"aspNetDisabled\"", web.Page);
            Assert.Contains("<td>D4</td>", web.Click(Units, "BtnNext"));
            Assert.Contains("<td>D1</td>", web.Click(Units, "BtnLast"));
            Assert.Contains("id=\"BtnNext\" class=\"aspNetDisabled\"", web.Page);
            Assert.Contains("<td>D4</td>", web.Click(Units, "BtnPre"));
            Assert.Contains("<td>D7</td>", web.Click(Units, "BtnFirst"));
            Assert.Contains("<td>D1</td>", web.Click(Units, "ButtonGo", "GoPage", "3"));
            // Page 9 and a non-numeric value raise no alert here, and the D1 page stays shown.
            Assert.Contains("<td>D1</td>", web.Click(Units, "ButtonGo", "GoPage", "9"));
            Assert.Contains("<td>D1</td>", web.Click(Units, "ButtonGo", "GoPage", "x"));
            web.Click(Units, "ImageButton1");
            Assert.Equal("/renroren/xtshezhi/danweiadd.aspx", web.Location);
        }

        [Fact]
        public void UnitEditAndDeleteTheSelectedRow()
        {
            var web = UnitList();
            // __EVENTTARGET gdv with Select$1 is the grid's select command for row index 1. On
            // page one that is D6, and on page two it is D3.
            web.Post(Units, "__EVENTTARGET", "gdv", "__EVENTARGUMENT", "Select$1");
            web.Click(Units, "ImageButton3");
            Assert.Equal("/renroren/xtshezhi/danweiedit.aspx", web.Location);
            web = SignInAsLisi();
            web.Get(Units);
            web.Post(Units, "__EVENTTARGET", "gdv", "__EVENTARGUMENT", "Select$1");
            web.Click(Units, "ImageButton5");
            // lisi's delete click leaves D6 in place.
            Assert.Equal(1L, Web.Sql("select count(1) from tb_danwei where bianhao='D6'"));
            web = UnitList();
            web.Click(Units, "BtnNext");
            web.Post(Units, "__EVENTTARGET", "gdv", "__EVENTARGUMENT", "Select$1");
            web.Click(Units, "ImageButton5");
            // The signed-in default user's delete removes D3, leaving six units.
            Assert.Equal(0L, Web.Sql("select count(1) from tb_danwei where bianhao='D3'"));
            Assert.Equal(6L, Web.Sql("select count(1) from tb_danwei"));
        }

        [Fact]
        public void PositionsPage()
        {
            Web.Sql("delete from world.zhiwu");
            // Twenty-five rows with danwei '1' are added, plus one row X with danwei '2' that must
            // never appear in the list.
            for (int i = 1; i <= 25; i++)
                Web.Sql("insert into world.zhiwu (编号, 员工工号, UID, danwei, cehua, zizhu, shebei, zhanzuo, qingshanid, shezhiid) values (@p0, @p1, 'u', '1', '策划一', '自主一', '设备一', '站座一', 'q', 's')", i, "G" + i);
            Web.Sql("insert into world.zhiwu (编号, 员工工号, UID, danwei, cehua, zizhu, shebei, zhanzuo, qingshanid, shezhiid) values (99, 'X', 'u', '2', '策划一', '自主一', '设备一', '站座一', 'q', 's')");
            var web = Web.SignIn();
            web.Get(Positions);
            // Page one shows G25 down to G6, twenty rows in descending order. G5 to G1 are on page
            // two.
            Assert.Contains("<td>G25</td>", web.Page);
            Assert.Contains("<td>G6</td>", web.Page);
            Assert.DoesNotContain("<td>G5</td>", web.Page);
            Assert.DoesNotContain("<td>X</td>", web.Page);
            Assert.Contains("<span id=\"LabPageSum\">2</span>", web.Page);
            Assert.Contains("<td>G5</td>", web.Click(Positions, "BtnNext"));
            Assert.Contains("<td>G25</td>", web.Click(Positions, "BtnPre"));
            Assert.Contains("<td>G1</td>", web.Click(Positions, "BtnLast"));
            Assert.Contains("<td>G25</td>", web.Click(Positions, "BtnFirst"));
            Assert.Contains("<td>G1</td>", web.Click(Positions, "ButtonGo", "GoPage", "2"));
            // Page 3 is past the two pages and gives an alert.
            Assert.Contains("alert('不存在该页 !')", web.Click(Positions, "ButtonGo", "GoPage", "3"));
            web.Click(Positions, "ImageButton1");
            Assert.Equal("/renroren/xtshezhi/zhiwuadd.aspx", web.Location);
            // Each redirect response carries no form, so the list is fetched again before the next
            // button click.
            web.Get(Positions);
            web.Click(Positions, "ImageButton3");
            Assert.Equal("/renroren/xtshezhi/xtsz_bj.aspx", web.Location);
            web.Get(Positions);
            web.Click(Positions, "ImageButton5");
            Assert.Equal("/renroren/xtshezhi/xtsz_sc.aspx", web.Location);
            Assert.Contains("id=\"txtzhiwu\"", web.Get("renroren/xtshezhi/zhiwuadd.aspx"));
        }
    }
}
