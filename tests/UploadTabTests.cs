/*
 * Checks the upload page and the tab page. Upload first needs a file, then returns the file's
 * bytes as an attachment and stores two copies under src/upFiles. The tab page pages through seven
 * categories, where Prev on the first page and Next past the end both stay put, and a bad GoPage
 * keeps the current page.
 */
using System.IO;
using Xunit;

namespace tests
{
    public class UploadTabTests
    {
        [Fact]
        public void UploadReturnsTheFileAsXlsAndKeepsBothCopies()
        {
            var web = new Web();
            web.Get("jiaowu/_upload.aspx");
            // Posting the upload button without a file returns a prompt instead of a file.
            Assert.Contains("请选择上传文件！", web.Post("jiaowu/_upload.aspx", "upload", "上传"));
            // The earlier post replaced Page, so the form is fetched again before posting the
            // file.
            web.Get("jiaowu/_upload.aspx");
            byte[] xls = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0x00, 0xFF };
            web.PostFile("jiaowu/_upload.aspx", "FileUpload1", "score.xls", xls, "upload", "上传");
            // The response body must be exactly the bytes that were sent, with the original file
            // name as the attachment name.
            Assert.Equal(xls, web.Response.Content.ReadAsByteArrayAsync().Result);
            Assert.Equal("score.xls", web.Response.Content.Headers.ContentDisposition.FileName);
            // upFiles is found relative to the test output folder, four levels up and then into
            // src.
            string folder = Path.Combine(Directory.GetCurrentDirectory(), "../../../../src/upFiles");
            Assert.True(File.Exists(Path.Combine(folder, "score.xls")));
            // Besides score.xls there must be a second stored copy whose name matches *_score.
            Assert.NotEmpty(Directory.GetFiles(folder, "*_score"));
        }

        [Fact]
        public void TabPagesTheCategories()
        {
            Web.Sql("delete from zichanfenlei");
            // Seven categories, B1..B7, listed in ascending order, three per page.
            for (int i = 1; i <= 7; i++)
                Web.Sql("insert into zichanfenlei (Zichanfenleiid, ZichanfenleiName, bianhao) values (@p0, @p1, @p2)", i, "分类" + i, "B" + i);
            var web = new Web();
            Assert.Contains("<td>B1</td>", web.Get("xuexiaokaohe/tab.aspx"));
            Assert.Contains("<td>B4</td>", web.Click("xuexiaokaohe/tab.aspx", "BtnNext"));
            // This second Next reaches the last page, and the third Next below must stay on it.
            web.Click("xuexiaokaohe/tab.aspx", "BtnNext");
            Assert.Contains("<td>B7</td>", web.Click("xuexiaokaohe/tab.aspx", "BtnNext"));
            Assert.Contains("<td>B4</td>", web.Click("xuexiaokaohe/tab.aspx", "BtnPre"));
            Assert.Contains("<td>B1</td>", web.Click("xuexiaokaohe/tab.aspx", "BtnFirst"));
            // Prev on the first page keeps B1 in view.
            Assert.Contains("<td>B1</td>", web.Click("xuexiaokaohe/tab.aspx", "BtnPre"));
            Assert.Contains("<td>B7</td>", web.Click("xuexiaokaohe/tab.aspx", "BtnLast"));
            web.Click("xuexiaokaohe/tab.aspx", "ButtonGo", "GoPage", "2");
            Assert.Contains("<td>B4</td>", web.Page);
            Assert.Contains("<span id=\"LabCurrentPage\">2</span>", web.Page);
            // A non-numeric GoPage leaves page two and its rows as they were.
            web.Click("xuexiaokaohe/tab.aspx", "ButtonGo", "GoPage", "x");
            Assert.Contains("<td>B4</td>", web.Page);
            Assert.Contains("<span id=\"LabCurrentPage\">2</span>", web.Page);
        }
    }
}
