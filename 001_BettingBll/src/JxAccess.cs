/*
 * Adapts to IAccess a site whose user API takes each order field as a separate argument. The
 * constructor creates the API with the LocalUrl setting or a fallback, relays its events
 * unchanged, and turns WebSocket draw messages into LotteryFanOutData from their SendContent part.
 * Login starts the socket only after success. ValiDataCodeImage fetches a validation image from
 * the API, which the other three adapters do not support.
 */
using System;
using WebAccess.Api;
using WebAccess;
using PlayClassifies;
using BettingBll.Model;
using Newtonsoft.Json;
using PlayClassifies.jx;

namespace BettingBll
{
    /// <summary>
    /// 聚星子站适配器
    /// </summary>
    internal class JxAccess : IAccess
    {
        JxUserApi UserApi;
        聚星.WebSocketMsgHandler ws = new 聚星.WebSocketMsgHandler();

        public event Action<Uri> EventVersionUpdata;
        public event Action<String> EventMoney;
        public event Action<String, String> EventPlaySuccess;
        public event Action<WebAccess.Model.BettingLogInf> EventBettingInfReturn;
        public event Action<LotteryFanOutData> eventLotteryFanOut;
        public event Action<string> EventCustomerSerQQ;
        public event Action<int> EventPushViewError;

        public JxAccess()
        {

            // Built in the constructor rather than in a field initializer; the event hookups below
            // need it to exist first, or subscribing throws.
            UserApi = new JxUserApi("http://site-c.example/", new MsgBox(),System.Configuration.ConfigurationManager.AppSettings["LocalUrl"] ?? "http://203.0.113.10/tp/public", "602");
            UserApi.EventMoney += (a) => {

                EventMoney?.Invoke(a);


            };

            UserApi.EventVersionUpdata += url =>
            {


                EventVersionUpdata?.Invoke(url);
            };

            UserApi.EventPlaySuccess += (s, s1) => {

                EventPlaySuccess(s, s1);

            };

            UserApi.EventBettingInfReturn += (b => {
                EventBettingInfReturn?.Invoke(b);
            });

            UserApi.EventCustomerSerQQ += (a =>

            {
                EventCustomerSerQQ?.Invoke(a);


            });

            ws.eventLotteryFanOut += (a => {

                // SendContent already uses the shared field names, so the draw is copied across
                // field by field.
                var js = JsonConvert.DeserializeObject<JxLotteryFanOut>(a);

                eventLotteryFanOut?.Invoke(new LotteryFanOutData()
                {

                    CurrentLotteryNum = js.SendContent.CurrentLotteryNum,
                    IssueNo = js.SendContent.IssueNo,
                    LotteryID = js.SendContent.LotteryID

                });


            });


        }



        public void BalanceInfo()
        {
            UserApi.BalanceInfo();
        }

        public void BettingLogInf(string orderId)
        {
            UserApi.BettingLogInf(orderId);
        }

        public void ChangeUrl(string url)
        {
            UserApi.ChangeUrl(url);
        }

        public void Close()
        {
            ws.Close();
        }



        public bool Login(string userName, string password, string validateCode, out object image)
        {
            var IsSuccess = UserApi.Login(userName, password, validateCode, out image);
            if (IsSuccess)
            {
                ws.Start();
            }
            return IsSuccess;

        }

        public bool TouZhu(PlayClassifies.LocalClassify.IClassify classify, PlayClassifies.LocalLotteryEnum lotteryName, double issueNo, double productsMoney, string bs, out BettingInfo bettingInfo)
        {
            // classify must implement IJxPlay, or jx is null and the initializer below throws.
            var jx = classify as IJxPlay;
            // Unlike the other adapters, the returned record takes its play name and numbers from
            // the site-specific play rather than from classify. GetMoney gets bs parsed as an int,
            // so a non-integer multiple throws FormatException before anything is posted.
            bettingInfo = new BettingInfo()
            {
                WF = jx.playTypeName,
                GMHM = jx.GetBetting(),
                ZS = jx.Amount.ToString(),
                TZJE = jx.GetMoney(productsMoney, int.Parse(bs)).ToString()
            };

            // issueNo is passed on unchanged here, while the other adapters add one.
            UserApi.TouZhu(jx.GetplayType(lotteryName), jx.GetPlayTypeRadio(lotteryName), jx.GetBetting()
                , jx.PlayTypeRadioName, issueNo, productsMoney, bs, jxHelper.GetLotteryWebPathName(lotteryName), jx.cName
                , jx.playTypeName, jx.Amount);

            // Returns true whatever the API's outcome.
            return true;
        }

        public bool ValiDataCodeImage(out string image)
        {
            // Only this adapter supports a separate validation image request; the others throw
            // NotSupportedException.
            return UserApi.ValiDataCodeImage(out image);
        }

        public void VersionUpdate()
        {
            UserApi.VersionUpdate();
        }

        public void CustomerSerVerQQ()
        {
            UserApi.CustomerSerVerQQ();
        }
    }
}
