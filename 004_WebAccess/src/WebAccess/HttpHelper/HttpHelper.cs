/*
 * Sends HTTP requests through the inherited HttpHelp calls and turns each response into a typed
 * result. Each method returns a success flag and sets an out value. Failures are logged, and most
 * of them are also shown through the injected IMsgBox. The methods differ by which JSON envelope
 * they expect: HttpModel, FHDataFormat, a bare object, or a raw string. ApiParam collects ordered
 * key/value pairs and renders them as a form body or a query string. PostHx raises
 * EventPushViewError for certain status codes so a subscriber can react to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Net.NetworkInformation;
using static WebAccess.Loger;
using WebAccess.Model;
using NLog.Internal;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using Newtonsoft.Json.Serialization;
using System.Web;
using System.Net.Mail;

namespace WebAccess.HttpHelper
{
    class HttpHelper : HttpHelp
    {

        /// <summary>
        /// Sink for user-visible error text; Post, PostFH, PostAl and Post(out html) write to it,
        /// while Get&lt;T&gt;, PostHx and GetHx only log.
        /// </summary>
        IMsgBox _Msg;
        public HttpHelper(IMsgBox Msg) 
        {
            _Msg = Msg;
        }

        /// <summary>
        /// Form POST whose reply must be an HttpModel envelope; only a success value of exactly the
        /// string "1" counts, and anything else is thrown and then caught below so it is logged
        /// with the raw body.
        /// </summary>
        public bool Post<T>(string url, ApiParam param, out T resultData)
        {
            string res = "";
            try
            {
                res = HttpPost(url, param.PostString(), false);
                // The literal body "error" is treated as a failed request: it skips parsing and
                // falls through to the default result and false without any log entry.
                if (res != "error")
                {
                    HttpModel<T> H = JsonConvert.DeserializeObject<HttpModel<T>>(res);
                    if (H.success != "1")
                    {
                        throw new Exception("数据访问失败！+" + H.message);
                    }
                    resultData = H.data;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Logger.Error("Type:" + typeof(T) + " Msg:" + res);
                _Msg.ShowMsg(ex.ToString());
            }
            // Reached both for an "error" body and after any exception, so callers always get
            // default(T) when the method returns false.
            resultData = default(T);
            return false;
        }

        /// <summary>
        /// FH数据接口
        /// </summary>
        public bool PostFH<T>(string url, string param, out T resultData, bool isJson = false)
        {
            // JSON POST for the FH envelope; resCode 1000 and 2000 are both accepted as success,
            // and any other code is thrown so the catch logs it with the raw body.
            string res = "";
            try
            {
                res = HttpPost(url, param, true);
                if (res != "error")
                {
                    FHDataFormat<T> H = JsonConvert.DeserializeObject<FHDataFormat<T>>(res);
                    if (H.resCode != 1000 && H.resCode != 2000)
                    {
                        throw new Exception("数据访问失败！" + H.msg);
                    }
                    resultData = H.data;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                Logger.Error("Type:" + typeof(T) + " Msg:" + res);
                _Msg.ShowMsg(ex.ToString());
            }
            resultData = default(T);
            return false;
        }

        /// <summary>
        /// Overload for callers that only need the success flag; the payload is discarded.
        /// </summary>
        public bool PostFH<T>(string url, string param)
        {
            T resultData;
            return PostFH<T>(url, param, out resultData);
        }


        /// <summary>
        /// Al数据接口
        /// </summary>
        public bool PostAl<T>(string url, string Param, out T resultData, bool isJson = false)
        {
                // Deserializes the whole body as T with no envelope, so a server-side error only
                // becomes false when the body does not fit T.
                string res = "";
            try
            {
                res = HttpPost(url, Param, true);
                if (res != "error")
                {
                    resultData = JsonConvert.DeserializeObject<T>(res);
                    return true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // On failure the raw body is parsed again only to look for msg "4001", which
                    // gets a login-conflict message and an info log instead of the error log; if
                    // the body is not JSON, this parse throws too and only that second exception
                    // is logged.
                    var msg = JObject.Parse(res)["msg"]?.ToString();
                    if (msg == "4001")
                    {
                        _Msg.ShowMsg("登录异常，请检查账号是否有在其他地方登录！");
                        Logger.Info("账号其他端口登录，被迫下线！");
                    }
                    else
                    {
                        Logger.Error(ex);
                        Logger.Error("Type:" + typeof(T) + " Msg:" + res);
                        _Msg.ShowMsg(ex.ToString());
                    }
                }
                catch (Exception ex2)
                {
                    Logger.Error(ex2);
                }
            }
            resultData = default(T);
            return false;
        }

        /// <summary>
        ///  过滤掉Data
        /// </summary>
        public bool Post(string url, ApiParam param, out string html)
        {
            // Returns the body unchecked, including the literal "error", so callers that care must
            // test for it, as JxBalanceInfo does; true only means no exception was thrown.
            try
            {
                html = HttpPost(url, param.PostString(), false);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                _Msg.ShowMsg(ex.Message);
            }
            html = null;
            return false;
        }


        /// <summary>
        /// Exceptions from HttpGet are not caught here and reach the caller.
        /// </summary>
        public string Get(string url, ApiParam param)
        {
            return HttpGet(url, param.GetString());
        }

        public Stream GetImage(string url, ApiParam param)
        {
            return GetResponseImage(url, param.GetString());
        }

        /// <summary>
        /// Sends no query string and deserializes the whole body; failures are logged but not shown
        /// to the user.
        /// </summary>
        public bool Get<T>(string url,out T resultData)
        {
            resultData = default(T);
            try
            {
                resultData = JsonConvert.DeserializeObject<T>(HttpGet(url, null));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Hx所有请求post类方法
        /// </summary>
        public bool PostHx<T>(string url, string Param, out T resultData)
        {
            // Every body is logged at trace level; a body that is not JSON or has no status field
            // throws inside the try and yields false.
            resultData = default(T);
            string res = "";
            try
            {

                res = HttpPostHx(url, Param, true);
                Logger.Trace(res);
                JObject jo = JObject.Parse(res);
                // Status 20107 or 20102 raises EventPushViewError(1), but the body is still
                // deserialized and the method still returns true.
                if (jo["status"].ToString() == "20107" || jo["status"].ToString() == "20102")
                {
                    EventPushViewError(1);
                }
                resultData = JsonConvert.DeserializeObject<T>(res);
                return true;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }
        public bool GetHx<T>(string url, out T resultData)
        {
            resultData = default(T);
            try
            {
                string res = HttpGetHx(url, null);
                Logger.Trace(res);
                resultData = JsonConvert.DeserializeObject<T>(res);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Raised only by PostHx; ServierHttpHelper forwards it to its own delegate.
        /// </summary>
        public event Action<int> EventPushViewError;

    }

    /// <summary>
    /// Ordered list of pairs, so duplicate keys are kept and all of them are sent; values are not
    /// URL-encoded here, so callers must encode them themselves.
    /// </summary>
    public class ApiParam
    {
        List<KeyValuePair<string, string>> store = new List<KeyValuePair<string, string>>();

        public void AddParse(string key, string value)
        {
            store.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// If the key is absent, Find returns a default pair and Remove removes nothing; if the key
        /// appears more than once, only the first pair is removed.
        /// </summary>
        public void RemoveParse(string key)
        {
            store.Remove(store.Find(i => i.Key == key));
        }
        /// <summary>
        /// Example: pairs a=1 and b=2 build "a=1&amp;b=2&amp;", and the trailing "&amp;" is then
        /// dropped, giving "a=1&amp;b=2".
        /// </summary>
        public string PostString()
        {
            string res = "";
            foreach (var item in store)
            {
                res += item.Key + "=" + item.Value + "&";
            }
            // With no pairs the string stays empty, and the guard keeps Remove from being called
            // on it.
            if (res.Length > 1)
            {
                res = res.Remove(res.Length - 1);
            }
            return res;
        }
        /// <summary>
        /// Starts from "?" so that the final Remove always has something to drop: no pairs gives ""
        /// and a=1 gives "?a=1".
        /// </summary>
        public string GetString()
        {
            string res = "?";
            foreach (var item in store)
            {
                res += item.Key + "=" + item.Value + "&";
            }
            res = res.Remove(res.Length - 1);
            return res;
        }
    }
}
