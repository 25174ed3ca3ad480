/*
 * Client for a third betting site whose login may demand a captcha. When the site asks for one,
 * Login returns a captcha image and key through its out parameter for the caller to retry with.
 * Balance, bet history and bet placement each run on the thread pool, log failures with a short
 * label and report through events raised there. The constructor forwards the helper's
 * EventPushViewError so callers can subscribe on this class.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using WebAccess.HttpHelper;
using WebAccess.Model;

namespace WebAccess.Api
{
    public class HxUserApi : LocalApi
    {
        protected override double version { get; } = 1.04;
        public event Action<BettingLogInf> EventBettingInfReturn;
        private System.Threading.Thread _Headthread;
        public HxUserApi(string url, IMsgBox msg, string localUrl, string softid) : base(url, msg, localUrl, softid)
        {
            // The lambda reads EventPushViewError when the helper raises it, so handlers attached
            // later still receive the error code.
            Servier.EventPushViewError += a => EventPushViewError?.Invoke(a);
        }
        /// <summary>
        /// 改变地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public void ChangeUrl(string url)
        {
            Servier.Url = url;
        }
        public bool Login(string param, out object image)
        {
            image = null;
            HxLogin login;
            Servier.HxLogin(param, out login);
            // These two statuses mean a captcha is needed. A fresh one is fetched and returned as
            // the text after the first comma of image_url joined to the key: image_url "a,b" with
            // key "k" gives "b,k".
            if (login != null && login.status == 20206 || login != null && login.status == 10105)
            {
                var model = ValiCode();
                image = model.image_url.Split(',')[1];
                image = image + "," + model.key;
                return false;
            }
            // Only status 10000 counts as success; any other status or a null reply returns false
            // with image still null.
            if (login != null && login.status == 10000)
            {
                ReportStatus();
                return true;
            }
            return false;
        }

        private void ReportStatus()
        {
        }

        public HxValiCodeInfo ValiCode()
        {
            object image;
            Servier.HxValiCode(out image);
            // Expects JSON with a data object holding image_url, key and refresh_url; a missing
            // part throws here, out of Login.
            JObject obj = JObject.Parse(image.ToString());
            return new HxValiCodeInfo
            {
                image_url = obj["data"]["image_url"].ToString(),
                key = obj["data"]["key"].ToString(),
                refresh_url = obj["data"]["refresh_url"].ToString()
            };
        }
        /// <summary>
        /// 账户信息
        /// </summary>
        public void BalanceInfo()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    string money;
                    if (Servier.HxBalanceInfo(out money))
                        EventMoney?.Invoke(money);
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(string.Format("余额信息:{0}", er));
                }
            });
        }
        /// <summary>
        /// 投注回记
        /// </summary>
        /// <param name="orderId"></param>
        public void BettingLogInf(string orderId)
        {
            if (orderId == null)
                return;
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    List<HxOrder> list;
                    if (Servier.HxBettingLogInf(out list))
                    {
                        if (list == null || list.Count == 0)
                            return;
                        // Takes the first entry whose issue contains orderId as a substring, so a
                        // short id can match a longer issue.
                        var model = list.Find(i => i.issue.Contains(orderId));
                        if (model == null)
                            return;
                        
                        // QH carries the site's issue text while Key keeps the caller's id. bonus
                        // 19.5 on total_price 10 gives YK 9.5 and ZJJE 19.5.
                        EventBettingInfReturn?.Invoke(new BettingLogInf { QH = model.issue, Key = orderId, YK = (model.bonus - model.total_price).ToString(), ZJJE = model.bonus.ToString() });
                    }
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(string.Format("投注历史:{0}", er));
                }
            });
        }
        /// <summary>
        /// 投注
        /// </summary>
        public void TouZhu(string param, double QH)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    var result = Servier.HxTouzhu(param);
                    if (result)
                        EventPlaySuccess?.Invoke(QH.ToString(), DateTime.Now.ToString());
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(string.Format("投注:{0}", er));
                }
            });
        }

        public event Action<string, string> EventPlaySuccess;
        public event Action<string> EventMoney;
        public event Action<int> EventPushViewError;
    }
}
