/*
 * Client for another betting site with the same events as the other user APIs, but it keeps no
 * session id here: every call goes straight to the helper. A successful Login starts one
 * background keep-alive thread. BalanceInfo, BettingLogInf and TouZhu each queue one request on
 * the thread pool and report through events raised on that pool thread. BettingLogInf rebuilds
 * totals from the site's order list by draw number rather than from bets recorded locally.
 */
using System;
using WebAccess.HttpHelper;
using WebAccess.Model;

namespace WebAccess.Api
{
    public class FHUserApi : LocalApi
    {
        public event Action<BettingLogInf> EventBettingInfReturn;
        protected override double version { get; } = 1.1;
        private System.Threading.Thread _Headthread;

        public FHUserApi(string url, IMsgBox Msg, string localUrl, string softid) : base(url, Msg, localUrl, softid)
        { }
        /// <summary>
        /// 改变地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public void ChangeUrl(string url)
        {
            Servier.Url = url;
        }
        /// <summary>
        /// The validateCode argument is not forwarded (null is sent) and image is always null, so
        /// this login has no captcha step.
        /// </summary>
        public bool Login(string userName, string password, string validateCode, bool isGuest, out object image)
        {
            image = null;
            var result = Servier.FHLogin(userName, password, null, isGuest);
            if (result)
                ReportStatus();
            return result;
        }
        private void ReportStatus()
        {
            // The first successful login starts this loop. It queries the balance every 300000 ms (5
            // minutes), discards the result and never ends.
            if (_Headthread != null && _Headthread.IsAlive)
                return;
            // The IsAlive check above makes repeated logins reuse the running thread instead of
            // starting another.
            _Headthread = new System.Threading.Thread(new System.Threading.ThreadStart(
            () =>
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(300000);
                    Loger.Logger.Info("ReportStatus...");
                    string money;
                    Servier.FHBalanceInfo(out money);
                }
            }));
            // Background, so the endless loop does not keep the process alive at exit.
            _Headthread.IsBackground = true;
            _Headthread.Start();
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
                    if (Servier.FHBalanceInfo(out money))
                        EventMoney?.Invoke(money);
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(er);
                }
            });
        }
        /// <summary>
        /// 投注回记
        /// </summary>
        /// <param name="orderId"></param>
        public void BettingLogInf(string orderId)
        {
            // Only null is rejected here; an empty id goes on to the parse below.
            if (orderId == null)
                return;
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    FHOrders fHOrders;
                    // Fixed arguments choose the page and filter of the order list; a false return
                    // skips reporting entirely.
                    if (Servier.FHOrderList(out fHOrders, 1, "-3"))
                    {
                        // orderId must parse as a number because it is compared numerically with
                        // open_phase; otherwise nothing is reported.
                        double qiHao = double.Parse(orderId);
                        var list = fHOrders.orderList.FindAll(i => i.open_phase == qiHao);
                        double yk = 0;
                        // YK sums result over every order of that draw, and ZJJE sums odds only
                        // where status is 中奖. Results -5 and 12, with odds 2.1 on the winning one,
                        // give YK 7 and ZJJE 2.1; no matching orders still reports 0 and 0.
                        list.ForEach(p => yk += double.Parse(p.result));
                        double zjje = 0;
                        list.ForEach(r =>
                        {
                            if (r.status == "中奖")
                                zjje += double.Parse(r.odds);
                        });
                        EventBettingInfReturn?.Invoke(new BettingLogInf { QH = orderId, Key = orderId, YK = yk.ToString(), ZJJE = zjje.ToString() });
                    }
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(er);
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
                // Only a true result raises EventPlaySuccess, with the draw number and the local
                // time as text.
                var result = Servier.FHTouzhu(param);
                if (result)
                    EventPlaySuccess?.Invoke(QH.ToString(), DateTime.Now.ToString());
            });
        }

        public event Action<string, string> EventPlaySuccess;
        public event Action<string> EventMoney;
    }
}
