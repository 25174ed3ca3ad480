/*
 * Client for a fourth betting site with a captcha at login and a periodic status report. Login
 * forwards the code and passes back the helper's image. On success ReportStatus starts one
 * background thread that keeps reporting. Balance and betting run on the thread pool and report
 * through events, while BettingLogInf and ValiDataCodeImage run on the caller's thread. TouZhu
 * takes separate play fields rather than one prepared parameter string.
 */
using System;
using System.Threading;
using WebAccess.HttpHelper;
using WebAccess.Model;

namespace WebAccess.Api
{
    public class JxUserApi : LocalApi
    {
        protected override double version { get; } = 1.09;
        public event Action<BettingLogInf> EventBettingInfReturn;
        private System.Threading.Thread _Headthread;

        public JxUserApi(string url, IMsgBox Msg, string localUrl, string softid) : base(url, Msg, localUrl, softid)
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
        public bool Login(string userName, string password, string validateCode, out object image)
        {
            // image is whatever the helper sets and is passed back whether or not the login
            // succeeds.
            var result = Servier.JxLogOn(userName, password, validateCode, out image);
            if (result)
                ReportStatus();
            return result;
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
                    string msg;
                    if (Servier.JxBalanceInfo(out msg))
                        EventMoney?.Invoke(msg);
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(er);
                }
            });
        }
        public void StarLotteryPlay()
        {
        }
        private void ReportStatus()
        {
            // After the first successful login this loop sends a status report every 60 seconds,
            // forever, on a background thread.
            if (_Headthread != null && _Headthread.IsAlive)
                return;
            _Headthread = new System.Threading.Thread(new System.Threading.ThreadStart(
            () => 
            {
                while(true)
                {
                    System.Threading.Thread.Sleep(1000 * 60);
                    Loger.Logger.Info("ReportStatus...");
                    Servier.JxReportStatus();
                }
            }));
            // Background thread, so the endless report loop does not hold the process open at
            // exit.
            _Headthread.IsBackground = true;
            _Headthread.Start();
        }

        /// <summary>
        /// 投注
        /// </summary>
        public void TouZhu(string playType, string playTypeRadio, string selectedNums, string playTypeRadioName,
                                         double issueNo, double productsMoney, string bs, string lotteryName, string cName, string playTypeName,int amount)
        {
            // Returns before the request finishes; a failed call raises nothing.
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                string playID, noteTime;
                // issueNo is sent as text and productsMoney fills two arguments. On success the
                // event carries playID and noteTime, not the draw number and time the other
                // clients send.
                if (Servier.JxTouZhu(lotteryName, cName, playType, playTypeName, selectedNums, amount.ToString(), playTypeRadio, playTypeRadioName,
                                                    issueNo+"", productsMoney, productsMoney, bs, out playID, out noteTime))
                    EventPlaySuccess?.Invoke(playID, noteTime);
            });
        }

        public event Action<string, string> EventPlaySuccess;
        public event Action<string> EventMoney;

        /// <summary>
        /// Unlike the other clients, this runs synchronously and the helper builds the whole
        /// BettingLogInf, so the event fires on the caller's thread before the method returns.
        /// </summary>
        public void BettingLogInf(string orderId)
        {
            BettingLogInf inf;
            if (Servier.BettingLogInf(orderId, out inf))
                EventBettingInfReturn?.Invoke(inf);
        }

        /// <summary>
        /// Returns the helper's result; image holds what the helper wrote into it.
        /// </summary>
        public bool ValiDataCodeImage(out string image)
        {
            image = "";
            if (Servier.ValiDataCodeImage(out image))
                return true;
            return false;
        }
    }
}
