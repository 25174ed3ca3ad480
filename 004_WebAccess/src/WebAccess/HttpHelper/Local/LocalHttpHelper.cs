/*
 * Calls a service whose replies use the DataClass envelope, in which code must be the string
 * "200", and hands back the data field. Post shows failures to the user through IMsgBox. Get turns
 * a non-200 code into false without logging and only reports thrown exceptions. GetImage returns
 * the raw response stream.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using static WebAccess.Loger;

namespace WebAccess.HttpHelper.Local
{
    class LocalHttpHelper : HttpHelp
    {
        IMsgBox _Msg;
        public LocalHttpHelper(IMsgBox Msg)
        {
            _Msg = Msg;
        }
        /// <summary>
        /// post
        /// </summary>
        public bool Post<T>(string url, ApiParam param, out T resultData)
        {
            // A body that deserializes to null makes the read of H.code throw, so that case also
            // ends in the catch and returns false.
            try
            {
                DataClass<T> H = Newtonsoft.Json.JsonConvert.DeserializeObject<DataClass<T>>(HttpPost(url, param.PostString(), false));
                // The code is compared as a string, so the JSON must carry it in a form that
                // deserializes to exactly "200".
                if (H.code != "200")
                {
                    throw new Exception("数据访问失败！retrun Msg:+" + H.msg);
                }
                resultData = H.data;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                _Msg.ShowMsg(ex.Message);
            }
            resultData = default(T);
            return false;
        }

        /// <summary>
        /// get
        /// </summary>
        public bool Get<T>(string url,ApiParam param, out T resultData)
        {
             try
            {
                DataClass<T> H = Newtonsoft.Json.JsonConvert.DeserializeObject<DataClass<T>>(HttpGet(url, param.GetString()));
                // Unlike Post, a non-200 code here returns false silently, with no log entry and
                // no message.
                if (H.code != "200")
                {
                    resultData = default(T);
                    return false;
                }
                resultData = H.data;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                _Msg.ShowMsg(ex.Message);
            }
            resultData = default(T);
            return false;
        }

        /// <summary>
        /// The stream comes straight from GetResponseImage and is not read or closed here.
        /// </summary>
        public Stream GetImage(string url,ApiParam param)
        {
            return GetResponseImage(url, param.GetString());
        }
    }
}
