/*
 * Takes a file posted through FileUpload1, saves it under upFiles one level above the page's
 * folder with a timestamp prefix, copies those bytes to a second file named after the upload with
 * a .xls extension, and sends that copy back as a download. Button1_Click does all of it, and
 * Label1 covers the no-file and missing-save cases.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Text;

namespace jiaowu
{
    public class _upload : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.FileUpload FileUpload1;
        protected System.Web.UI.WebControls.Button upload;
        protected System.Web.UI.WebControls.Label Label1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            string savePath = Server.MapPath("..") + "\\upFiles\\";//获取绝对路径（upFiles文件夹之前已在服务器上手动建好）  
            if (FileUpload1.HasFile) //判断 FileUpLoad 是否有文件  
            {
                string fileNameex = Path.GetFileNameWithoutExtension(FileUpload1.FileName); //提出文件名  
                string fileType = FileUpload1.PostedFile.ContentType;//获取文件类型
                int fileSize = this.FileUpload1.PostedFile.ContentLength; //获取文件数据流大小  
                // Integer division truncates to whole kilobytes, so a 1500-byte upload gives 1 and
                // anything under 1024 bytes gives 0.
                int fileLength = (fileSize / 1024); //获取文件大小  

                // The yyyyMMddHHmmss prefix is 14 digits, so uploads of one name a second apart
                // get distinct saved names; the upload's extension is dropped here.
                string saveName = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + fileNameex;//格式化保存文件名（时间+文件名）  
                string savePath1 = Server.MapPath("..") + "\\upFiles\\" + saveName;//文件保存路径（绝对路径）  
                string savePath2 = Server.MapPath("..") + "\\upFiles\\" + fileNameex + ".xls";//文件保存路径（绝对路径）  
                FileUpload1.PostedFile.SaveAs(savePath1);//保存
                FileUpload1.SaveAs(savePath1); //保存文件到服务器上  
                if (File.Exists(savePath1))
                {
                    // An earlier copy with the same base name is removed, so each new upload of
                    // report.xls replaces the previous report.xls in upFiles.
                    if (File.Exists(savePath2))
                    {
                        File.Delete(savePath2);
                    }
                    //按字节复制，.xls为二进制文件
                    using (FileStream sr = File.OpenRead(savePath1))
                    using (FileStream sw = File.Create(savePath2))
                    {
                        sr.CopyTo(sw);
                    }
                    Response.ContentType = fileType;
                    // UrlEncode keeps non-ASCII names, such as Chinese ones, intact in the header,
                    // and spaces come out as plus signs.
                    Response.AppendHeader("Content-Disposition", "attachment;filename=" + Server.UrlEncode(fileNameex + ".xls"));
                    Response.WriteFile(savePath2);
                    Response.Flush();
                    Response.End();
                    Label1.Text = "文件已上传服务器！";
                    return;
                }
                else
                {
                    Label1.Text = "文件格式不支持，请上传.xls格式文件！"; return;
                }
            }
            else { Label1.Text = "请选择上传文件！"; return; }
        }
    }
}
