/*
 * Checks sign-in and a few shared helpers against the running site. The sign-in tests cover the
 * redirect to the main page, a wrong password, and an Admin account that is refused even though
 * its password matches. The helper tests cover check.IsForbidIP, check.arrayNum, check.getseting
 * and countclass. Tests seed rows with Web.Sql, then drive pages or call the helpers directly.
 */
using count;
using teldatec;
using Xunit;

namespace tests
{
    public class CoreTests
    {
        [Fact]
        public void SignInGoesToMainPageWithItsMenu()
        {
            // With no arguments SignIn uses zhangsan / 123456. Web does not follow redirects, so
            // the target is read from Location.
            var web = Web.SignIn();
            Assert.Equal("/webmuban/main.aspx", web.Location);
            // The second request can only reach the main page's menu if the cookie set at sign-in
            // is sent back, so this also shows the session survives across requests.
            Assert.Contains("renroren/xtshezhi/juese.aspx", web.Get("webmuban/main.aspx"));
        }

        [Fact]
        public void WrongPasswordAndExcludedAdminAreRefused()
        {
            Assert.Contains("用户名或密码错误！", Web.SignIn("zhangsan", "bad").Page);
            // Earlier runs may have left Admin rows behind, so they are deleted first and the
            // inserts that follow start from a known state.
            Web.Sql("delete from tblAdminUser where loginname='Admin'; delete from tblAdminUserGroup where loginname='Admin'");
            Web.Sql("insert into tblAdminUser (loginname, password, groupid) values ('Admin', 'pw', 1); insert into tblAdminUserGroup (loginname, GroupID, AdminGroupID) values ('Admin', 1, '1000000001')");
            var web = Web.SignIn("Admin", "pw");
            // Admin matches its stored password yet gets no redirect and sees the same message as
            // a wrong password.
            Assert.Null(web.Location);
            Assert.Contains("用户名或密码错误！", web.Page);
        }

        [Fact]
        public void ForbiddenIpMatchesListedWildcardAndNonIp()
        {
            // Covers an exact match in a comma list, a "*" wildcard per octet, a lone "*" that
            // matches nothing, and a different address. An octet of 256 and a non-IP string both
            // count as forbidden.
            Assert.True(check.IsForbidIP("10.0.0.1,192.168.1.5", "192.168.1.5"));
            Assert.True(check.IsForbidIP("192.168.*.*", "192.168.7.9"));
            Assert.False(check.IsForbidIP("*", "8.8.8.8"));
            Assert.False(check.IsForbidIP("10.0.0.1", "10.0.0.2"));
            Assert.True(check.IsForbidIP("10.0.0.1", "10.0.0.256"));
            Assert.True(check.IsForbidIP("10.0.0.1", "abc"));
        }

        [Fact]
        public void ArrayNumAndSetting()
        {
            Assert.Equal(3, check.arrayNum("a,b,c"));
            // "replace into" lets the test rerun without a duplicate-key error.
            Web.Sql("replace into tblXtSeting (para, value) values ('sitename', '资产管理')");
            Assert.Equal("资产管理", check.getseting("sitename"));
        }

        [Fact]
        public void OsNamesAndIslogin()
        {
            // Each case shows one mapping: NT 6.1 to Windows 7, NT 5.1 to XP, and "ANDROID" in
            // capitals still to Android. Macintosh maps to Apple, and anything unrecognised maps
            // to "other".
            Assert.Equal("Windows 7", countclass.GetOSNameByUserAgent("Mozilla/5.0 (Windows NT 6.1; Win64)"));
            Assert.Equal("Windows XP", countclass.GetOSNameByUserAgent("Windows NT 5.1"));
            Assert.Equal("Android", countclass.GetOSNameByUserAgent("Linux; ANDROID 10"));
            Assert.Equal("Apple", countclass.GetOSNameByUserAgent("Macintosh; Intel"));
            Assert.Equal("other", countclass.GetOSNameByUserAgent("curl/8"));
            // islogin rejects an empty string, null and "a||b".
            Assert.False(countclass.islogin(""));
            Assert.False(countclass.islogin(null));
            Assert.False(countclass.islogin("a||b"));
        }
    }
}
