/*
 * Adapts one betting site to IAccess by wrapping an HTTP user API and a WebSocket handler. The
 * constructor passes the API's money, version, play-success, betting-log and customer-service
 * events on unchanged, and turns raw WebSocket draw messages into LotteryFanOutData. The socket
 * starts only after Login succeeds, so draw results arrive only after a successful login; Close
 * stops the socket. TouZhu builds the order JSON from the play classify and posts it for the next
 * issue.
 */
using System;
using WebAccess.Api;
using WebAccess;
using PlayClassifies;
using BettingBll.Model;
using PlayClassifies.al;
using Newtonsoft.Json;
using BettingBll.阿理;

namespace BettingBll
{
    internal class AlAccess : IAccess
    {
        /// <summary>
        /// The local endpoint comes from the LocalUrl app setting, with a built-in fallback when
        /// the key is absent.
        /// </summary>
        AlUserApi UserApi = new AlUserApi("https://site-a.example/", new MsgBox(),System.Configuration.ConfigurationManager.AppSettings["LocalUrl"] ?? "http://203.0.113.10/tp/public","604");
        WebSocketMsgHandler ws = new WebSocketMsgHandler();

        public event Action<Uri> EventVersionUpdata;
        public event Action<String> EventMoney;
        public event Action<String,String> EventPlaySuccess;
        public event Action<WebAccess.Model.BettingLogInf> EventBettingInfReturn;
        public event Action<LotteryFanOutData> eventLotteryFanOut;
        public event Action<string> EventCustomerSerQQ;
        public event Action<int> EventPushViewError;

        public AlAccess()
        {

            UserApi.EventMoney += (a) =>
            {

                EventMoney?.Invoke(a);


            };

            UserApi.EventVersionUpdata += url =>
            {


                EventVersionUpdata?.Invoke(url);
            };

            UserApi.EventPlaySuccess += (s, s1) => {

                EventPlaySuccess(s, s1);

            };


            UserApi.EventBettingInfReturn += (b =>
             {
                 EventBettingInfReturn?.Invoke(b);
             });

            UserApi.EventCustomerSerQQ += (a =>
             {

                 EventCustomerSerQQ?.Invoke(a);


             });

            ws.eventLotteryFanOut += (a => {

                // Each socket message is parsed as JSON into the site's draw shape, and a
                // malformed message makes DeserializeObject throw inside this handler.
                AlLotteryFanOut alFan = JsonConvert.DeserializeObject<AlLotteryFanOut>(a);

                // The site's number, round and game_code fields are mapped onto the shared draw
                // model.
                eventLotteryFanOut?.Invoke(new LotteryFanOutData()
                {

                    CurrentLotteryNum = alFan.number,
                    IssueNo = alFan.round,
                    LotteryID = alFan.game_code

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



        public void CustomerSerVerQQ()
        {
            UserApi.CustomerSerVerQQ();
        }

        public bool ValiDataCodeImage(out string image)
        {
            throw new NotSupportedException();

        }

        public void VersionUpdate()
        {
            UserApi.VersionUpdate();
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="validateCode">验证码值</param>
        /// <param name="image">验证码图片</param>
        /// <returns>是否登录成功</returns>
        public bool Login(string userName, string password, string validateCode, out object image)
        {
            // This site takes no validation code, so validateCode is ignored and image is always
            // an empty string.
            image = "";
            var IsSuccess = UserApi.Login(userName, password, UserApi.Url);
            if (IsSuccess)
            {
                ws.Start();
            }
            return IsSuccess;

        }

        public bool TouZhu(PlayClassifies.LocalClassify.IClassify classify, PlayClassifies.LocalLotteryEnum lotteryName, double issueNo, double productsMoney, string bs, out BettingInfo bettingInfo)
        {
            // classify must implement IAlPlay; otherwise al is null and the next line throws
            // NullReferenceException.
            var al = classify as IAlPlay;

            // Orders target the issue after the one passed in, e.g. issueNo 100 gives round 101.
            var cj = new { oid = UserApi.oid, game_code = al.GetGameCode(lotteryName), type = al.GetTypeCode(), round = issueNo + 1 };

            var cjs = JsonConvert.SerializeObject(cj);



            var items = al.GetOrder(productsMoney, bs);


            // GetOrder returns a JSON member fragment that is spliced in just before the closing
            // brace, e.g. {"oid":..,"round":101} becomes {"oid":..,"round":101,<items>}.
            cjs = cjs.Insert(cjs.Length - 1, "," + items);



            UserApi.TouZhu(cjs, issueNo + 1);

            bettingInfo = new BettingInfo()
            {
                GMHM = classify.PlanBettingNum,
                TZJE = al.GetBettingMoney(productsMoney, bs).ToString(),
                ZS = al.Amount.ToString(),
                WF = classify.PlayName,


            };

            // Always returns true; the outcome of the post has no effect on the return value.
            return true;
        }
    }


}
