/*
 * Wraps simple HTTP calls that trust one pinned certificate. The constructor installs a
 * process-wide validation callback and stores the certificate in a static field, so the last
 * ApiCall built decides which root the callback accepts for every instance. PostProcessRequest
 * sends a form body and returns the response text, GetProcessRequest returns the text of a GET,
 * and GetImage returns the downloaded bytes.
 */
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace WebAccess.HttpHelper
{
    internal class ApiCall
    {
        /// <summary>
        /// Static and replaced by each constructor call; CheckValidationResult reads it whenever a
        /// chain fails normal validation.
        /// </summary>
        private static X509Certificate2 Cert;

        public ApiCall(byte[] Cer)
        {
            // This assigns the callback instead of adding it, so any handler set earlier is
            // dropped. From here on, every HTTPS request in the process passes only when the chain
            // has no policy errors or ends in the given certificate.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);

            // The certificate is trusted here only, not added to the user's trusted root store.
            Cert = new X509Certificate2(Cer);
        }

        /// <summary>
        /// Accepts a server certificate when the platform reports no errors. When the only error is
        /// the chain, it rebuilds the chain with Cert in the extra store, skips revocation, allows
        /// an unknown root, and requires the final chain element to carry Cert's thumbprint. Any
        /// other flag value is rejected because the comparison is an exact match, whether it is a
        /// name mismatch alone or one combined with chain errors.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            bool data = false;
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                data = true;
            }
            else if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                X509Chain own = new X509Chain();
                own.ChainPolicy.ExtraStore.Add(Cert);
                own.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                own.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                // The last element is the root end of the built chain; e.g. a leaf signed by Cert
                // gives two elements, and element 1 must be Cert.
                data = own.Build(new X509Certificate2(certificate)) && own.ChainElements[own.ChainElements.Count - 1].Certificate.Thumbprint == Cert.Thumbprint;
            }
            return data;
        }

        /// <summary>
        /// 请求API通用方法,POST请求
        /// </summary>
        /// <param name="strUrl">请求URL,请根据请求参数一起附带传递</param>
        /// <returns>从服务器获取到信息字符创,如果为空则返回类型true</returns>
        public string PostProcessRequest(string strUrl, string data)
        {
            //请求服务器访问
            WebRequest webRequest = WebRequest.Create(strUrl);
            webRequest.Method = "Post";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // The length counts UTF-8 bytes, which matches what the writer sends, since
            // StreamWriter defaults to UTF-8 without a byte order mark.
            webRequest.ContentLength = System.Text.Encoding.UTF8.GetBytes(data).Length;
            using (Stream stream = webRequest.GetRequestStream())
            {
                StreamWriter sw = new StreamWriter(stream);
                sw.Write(data);
                // Flush pushes the buffered body into the request stream before GetResponse is
                // called.
                sw.Flush();

                using (StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// 请求API通用方法,GET请求
        /// </summary>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        public string GetProcessRequest(string strUrl)
        {
            string getReturn = "";
            //请求服务器访问
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(strUrl);
            webRequest.Method = "GET";
            // A new empty container for each call means no cookies are sent, and any cookies the
            // response sets stay with this request only.
            webRequest.CookieContainer = new CookieContainer();
            using (HttpWebResponse httpWebResponse = webRequest.GetResponse() as HttpWebResponse)
            {
                Stream myResponseStream = httpWebResponse.GetResponseStream();
                StreamReader sr = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                getReturn = sr.ReadToEnd();
            }
            return getReturn;
        }

        /// <summary>
        /// Downloads the whole resource into memory and returns the bytes as received.
        /// </summary>
        public byte[] GetImage(string strUrl)
        {
            WebClient myWebClient = new WebClient();
            byte[] myDataBuffer = myWebClient.DownloadData(strUrl);
            string download = Encoding.UTF8.GetString(myDataBuffer);
            return myDataBuffer;
        }
    }
}
