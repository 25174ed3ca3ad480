/*
 * Base class for site clients: protected helpers send GET and POST requests that share
 * HttpHelperCookie's container and return the body decoded as UTF-8. The Hx variants add a bearer
 * Authorization header built from Token and a fixed Referer, and HttpGetHx also sends cookieStr as
 * a raw header. The POST helpers catch request failures, log them and return the text error. The
 * GET helpers let exceptions reach the caller, and GetResponseImage returns null. Each request
 * method also adds RemoteCertificateValidate to the process-wide certificate callback.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using WebAccess;
using System.Text.RegularExpressions;

namespace WebAccess.HttpHelper
{
    public class HttpHelp
    {
        /// <summary>
        /// Set by the caller before any Hx call; an unset Token sends the header as bearer followed
        /// by nothing.
        /// </summary>
        public string Token;
        #region Http请求
        /// <summary>
        /// 指定Post地址使用UTF-8 URL编码并返回内容(HTML代码)
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postDataStr"></param>
        /// <returns></returns>
        protected string HttpPost(string Url, string postDataStr, bool isJson = false)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            if (isJson)
            {
                request.ContentType = "application/json;charset=UTF-8";
            }
            else
            {
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
            }
            request.Accept = "*/*";
            // Sharing the static container sends cookies from earlier responses, such as a login
            // session, with this request.
            request.CookieContainer = HttpHelperCookie.myCookieContainer;
            // 8000 ms bounds the wait for the response; GetRequestStream below runs outside the
            // try, so a failure there throws instead of returning error.
            request.Timeout = 8000;
            // ASCII encoding writes each non-ASCII character as '?', so bodies, JSON included,
            // must already be percent-encoded or plain ASCII.
            StreamWriter writer = new StreamWriter(request.GetRequestStream(), Encoding.ASCII);
            writer.Write(postDataStr);
            writer.Close();
            HttpWebResponse response = null;
            try
            {
                // The += adds another copy of the handler on every call; all copies return the
                // same answer.
                SetCertificatePolicy();
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception e)
            {
                // HTTP error statuses raise WebException too, so a 4xx or 5xx reply also ends as
                // error with its body unread.
                Loger.Logger.Error(e);
            }
            if (response != null)
            {
                System.IO.Stream s = response.GetResponseStream();
                //将response添加到myCookieContainer中方法热redirect的时候使用
                HttpHelperCookie.myCookieContainer.Add(response.Cookies);
                StreamReader Reader = new StreamReader(s, Encoding.GetEncoding("utf-8"));
                string content = Reader.ReadToEnd();
                Reader.Close();
                s.Close();
                return content;
            }
            // Callers must compare against this literal; a server body of exactly error cannot be
            // told apart from it.
            return "error";
        }

        /// <summary>
        /// Raw Cookie header text that only HttpGetHx sends.
        /// </summary>
        public string cookieStr = "";
        /// <summary>
        /// 指定Post地址使用UTF-8 URL编码并返回内容(HTML代码)
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postDataStr"></param>
        /// <returns></returns>
        protected string HttpPostHx(string Url, string postDataStr, bool isJson = false)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            if (isJson)
            {
                request.ContentType = "application/vnd.sc-api.v1.json";
            }
            else
            {
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
            }
            request.Accept = "*/*";
            request.Headers.Add("Authorization", "bearer " + Token);
            request.Referer = "https://www.lottery-site.example/";
            request.CookieContainer = HttpHelperCookie.myCookieContainer;
            request.Timeout = 8000;
            StreamWriter writer = new StreamWriter(request.GetRequestStream(), Encoding.ASCII);
            writer.Write(postDataStr);
            writer.Close();
            HttpWebResponse response = null;
            try
            {
                SetCertificatePolicy();
                response = (HttpWebResponse)request.GetResponse();

            }
            catch (Exception e)
            {
                Loger.Logger.Error(e);
            }
            if (response != null)
            {
                System.IO.Stream s = response.GetResponseStream();
                //将response添加到myCookieContainer中方法热redirect的时候使用
                HttpHelperCookie.myCookieContainer.Add(response.Cookies);
                StreamReader Reader = new StreamReader(s, Encoding.GetEncoding("utf-8"));
                string content = Reader.ReadToEnd();
                Reader.Close();
                s.Close();
                return content;
            }
            return "error";
        }

        /// <summary>
        /// 为请求准备参数
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="Querydata"></param>
        /// <returns></returns>
        protected string HttpGet(string Url, string Querydata)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + Querydata);
            request.Method = "GET";
            request.ContentType = "text/html;charset=UTF-8";
            request.CookieContainer = HttpHelperCookie.myCookieContainer;
            SetCertificatePolicy();
            System.IO.Stream s = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
            StreamReader Reader = new StreamReader(s, Encoding.GetEncoding("utf-8"));
            string content = Reader.ReadToEnd();
            Reader.Close();
            s.Close();
            return content;
        }

        /// <summary>
        /// 为请求准备参数
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="Querydata"></param>
        /// <returns></returns>
        protected string HttpGetHx(string Url, string Querydata)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + Querydata);
            request.Method = "GET";
            request.ContentType = "application/vnd.sc-api.v1.json";
            request.CookieContainer = HttpHelperCookie.myCookieContainer;
            request.Headers.Add("Authorization", "bearer " + Token);
            request.Headers.Add("Cookie", cookieStr);
            request.Referer = "https://www.lottery-site.example/";
            SetCertificatePolicy();
            System.IO.Stream s = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
            StreamReader Reader = new StreamReader(s, Encoding.GetEncoding("utf-8"));
            string content = Reader.ReadToEnd();
            Reader.Close();
            s.Close();
            return content;
        }
        //*************************以下是其他方法********************************
        protected Stream GetResponseImage(string url, string Querydata)
        {
            url += Querydata;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = true;
                request.Method = "GET";
                request.AllowAutoRedirect = true;
                request.CookieContainer = HttpHelperCookie.myCookieContainer;
                request.ContentType = "application/x-www-form-urlencoded";
                request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                request.Timeout = 50000;
                Encoding code = System.Text.Encoding.GetEncoding("UTF-8");
                SetCertificatePolicy();
                return ((HttpWebResponse)request.GetResponse()).GetResponseStream();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 正则
        /// </summary>
        /// <param name="html"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public String getStringByRegex(string html, string pattern)
        {
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection matches = r.Matches(html);
            if (matches.Count > 0)
            {
                return matches[0].Groups[1].Value;
            }
            return "";
        }

        /// <summary>
        /// 判断响应的HTML是否正确
        /// </summary>
        /// <param name="html"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public bool verifyResponseHtml(string html, string pattern)
        {
            Regex r = new Regex(pattern);
            return r.IsMatch(html);

        }

        #endregion
        /// <summary>
        /// 设置证书策略
        /// </summary>
        private void SetCertificatePolicy()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback +=
              RemoteCertificateValidate;
        }
        /// <summary>
        /// 远程证书验证
        /// </summary>
        private static bool RemoteCertificateValidate(
          object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert,
          System.Security.Cryptography.X509Certificates.X509Chain chain,
          System.Net.Security.SslPolicyErrors error)
        {
            return error == System.Net.Security.SslPolicyErrors.None;
        }
    }

}
