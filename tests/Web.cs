/*
 * A minimal browser for the tests plus direct database access. Each Web owns one HttpClient with
 * its own cookie jar, so each instance is a separate session. Every request goes through Send,
 * which records Response, Location and Page. Form builds a postback from the hidden inputs of the
 * last Page, so a page must be fetched before it is posted. Sql runs a statement batch against
 * MySQL and returns one scalar. The assembly attribute turns off parallel runs because all tests
 * share and truncate the same tables.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>Drives the started site as a browser does, and reaches its database.</summary>
    public class Web
    {
        public const string Site = "http://127.0.0.1:8080/";
        public const string Db = "Server=127.0.0.1;Port=3307;Database=renroren;Uid=renroren;Pwd=renroren;SslMode=None;CharSet=utf8mb4";
        /// <summary>
        /// Redirects are not followed, so tests read the target from Location. The cookie container
        /// keeps the session cookie between requests.
        /// </summary>
        readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });
        /// <summary>
        /// Page starts as an empty string, so Form on a fresh instance finds no hidden fields
        /// rather than failing on null.
        /// </summary>
        public string Page = "", Location;
        public HttpResponseMessage Response;

        public string Get(string path) { return Send(new HttpRequestMessage(HttpMethod.Get, Site + path)); }

        /// <summary>POSTs the last page's hidden fields plus name/value pairs; "Btn.x" style names click an image button.</summary>
        public string Post(string path, params string[] fields)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, Site + path) { Content = new FormUrlEncodedContent(Form(fields)) });
        }

        public string PostFile(string path, string fileField, string fileName, byte[] data, params string[] fields)
        {
            // Hidden fields and the caller's pairs each become a string part. The file part is
            // labelled text/plain whatever its bytes are.
            var content = new MultipartFormDataContent();
            foreach (var pair in Form(fields)) content.Add(new StringContent(pair.Value), pair.Key);
            var file = new ByteArrayContent(data);
            file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("text/plain");
            content.Add(file, fileField, fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, Site + path) { Content = content });
        }

        Dictionary<string, string> Form(string[] fields)
        {
            var form = new Dictionary<string, string>();
            // The pattern needs the attribute order type, name, id, value. Values are HTML-decoded
            // because the markup stores them encoded.
            foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            // Caller pairs overwrite hidden fields of the same name. fields must have even length,
            // or fields[i + 1] throws IndexOutOfRangeException.
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return form;
        }

        public string Click(string path, string imageButton, params string[] fields)
        {
            // ASP.NET recognises an image button click from name.x and name.y coordinates. Any
            // point works, so 1,1 is used.
            var all = new List<string>(fields) { imageButton + ".x", "1", imageButton + ".y", "1" };
            return Post(path, all.ToArray());
        }

        public string Send(HttpRequestMessage request)
        {
            var response = Response = client.SendAsync(request).Result;
            // Location is null when the response has no redirect header, which tests check with
            // Assert.Null.
            Location = response.Headers.Location == null ? null : response.Headers.Location.ToString();
            Page = response.Content.ReadAsStringAsync().Result;
            // Page is set before the check, so the exception message carries the server's error
            // page. Status codes below 500 do not throw.
            if ((int)response.StatusCode >= 500) throw new Exception(Page);
            return Page;
        }

        public static Web SignIn(string name = "zhangsan", string password = "123456")
        {
            var web = new Web();
            // The login form is fetched first so its view state goes into the credential post.
            web.Get("renroren/Login.aspx");
            web.Post("renroren/Login.aspx", "txtname", name, "txtpwd", password, "btnlogin", "登录");
            return web;
        }

        public static object Sql(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(Db))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Arguments bind in order to @p0, @p1 and so on, matching the placeholders in the
                // SQL.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                conn.Open();
                // ExecuteScalar returns the first column of the first row. COUNT comes back as a
                // long, which is why tests compare with 2L.
                return cmd.ExecuteScalar();
            }
        }
    }
}
