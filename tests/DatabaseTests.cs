/*
 * Exercises the database admin page through its four buttons: backup, shrink, restore and run SQL.
 * Each check posts the page's form through Submit, then reads both the page message and the data
 * left in tblXtSeting. Backup and restore are tested as a round trip: a value is saved, changed,
 * and then restored.
 */
using System;
using System.IO;
using Xunit;

namespace tests
{
    public class DatabaseTests
    {
        const string Page = "valtetix/database/admin_database.aspx";

        /// <summary>
        /// Submit fetches the page first so Web.Post can echo back its hidden fields. It then adds
        /// the button name with a dummy value, which is how the server tells which button was
        /// pressed.
        /// </summary>
        static string Submit(string button, params string[] fields)
        {
            var web = new Web();
            web.Get(Page);
            var all = new System.Collections.Generic.List<string>(fields) { button, "x" };
            return web.Post(Page, all.ToArray());
        }

        [Fact]
        public void BackupThenRestoreBringsTheRowsBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rr_backup");
            Directory.CreateDirectory(folder);
            Web.Sql("replace into tblXtSeting (para, value) values ('backup', 'before')");
            Assert.Contains("备份成功", Submit("Button1", "txtdataname", "renroren", "txtbackPath", folder, "txtbackname", "rr"));
            // Year, month and day are joined without zero padding. For example, 2026-5-1 gives
            // rr_Full_202651.bak, the name the backup is expected to have written.
            string file = "rr_Full_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + ".bak";
            Assert.Contains("'backup','before'", File.ReadAllText(Path.Combine(folder, file)));
            Web.Sql("update tblXtSeting set value='after' where para='backup'");
            // Restore reads the file written above, so this step depends on the backup step having
            // succeeded.
            Assert.Contains("还原成功", Submit("Button3", "txtdataname2", "renroren", "txtbackPath2", folder, "txtbackname2", file));
            Assert.Equal("before", Web.Sql("select value from tblXtSeting where para='backup'"));
        }

        [Fact]
        public void ShrinkAndUnknownDatabase()
        {
            Assert.Contains("压缩成功", Submit("Button2", "txtdataname1", "renroren"));
            // An unknown database comes back as a 5xx status. Web.Send turns that into an
            // Exception whose message is the page body.
            var error = Assert.Throws<Exception>(() => Submit("Button2", "txtdataname1", "nosuchdb"));
            Assert.Contains("Unknown database", error.Message);
            Assert.DoesNotContain("压缩成功", error.Message);
        }

        [Fact]
        public void RunSql()
        {
            Web.Sql("replace into tblXtSeting (para, value) values ('sql', 'old')");
            Assert.Contains("执行成功", Submit("Button4", "txtsql", "update tblXtSeting set value='new' where para='sql'"));
            Assert.Equal("new", Web.Sql("select value from tblXtSeting where para='sql'"));
        }
    }
}
