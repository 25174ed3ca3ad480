/*
 * Adapts another betting site to IAccess around an HTTP user API and its own WebSocket handler.
 * The constructor passes the API's balance, version, play-success, betting-log and
 * customer-service events on as they are, and converts each socket draw message into
 * LotteryFanOutData. Login forwards the validation code to the API and starts the socket only on
 * success; Close stops it. TouZhu wraps the play's order data together with the lottery code into
 * JSON and posts it for the next issue.
 */
using System;
using WebAccess.Api;
using WebAccess;
using PlayClassifies;
using BettingBll.Model;
using Newtonsoft.Json;
using PlayClassifies.fh;

namespace BettingBll
{
    internal class FhAccess : IAccess
    {

        /// <summary>
        /// LocalUrl from the app settings overrides the fallback local endpoint.
        /// </summary>
        FHUserApi UserApi = new FHUserApi("https://site-a.example/",new MsgBox(),System.Configuration.ConfigurationManager.AppSettings["LocalUrl"] ?? "http://203.0.113.10/tp/public","603");
        凤凰.WebSocketMsgHandler ws= new 凤凰.WebSocketMsgHandler();

        public event Action<Uri> EventVersionUpdata;
        public event Action<String> EventMoney;
        public event Action<String, String> EventPlaySuccess;
        public event Action<WebAccess.Model.BettingLogInf> EventBettingInfReturn;
        public event Action<LotteryFanOutData> eventLotteryFanOut;
        public event Action<string> EventCustomerSerQQ;
        public event Action<int> EventPushViewError;

        public FhAccess()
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

                // Draw messages nest their payload under data; open_result, open_phase and code
                // become the number, issue and lottery ID.
                var data = JsonConvert.DeserializeObject<FhLotteryFanOut>(a);

                eventLotteryFanOut?.Invoke(new LotteryFanOutData()
                {

                    CurrentLotteryNum = data.data.open_result,
                    IssueNo = data.data.open_phase,
                    LotteryID = data.data.code

                });


            });
        }

        

       


        public void BalanceInfo()
        {
            UserApi.BalanceInfo();
        }



        public void BettingLogInf(string QH)
        {
            UserApi.BettingLogInf(QH);
        }

        public void ChangeUrl(string url)
        {
            UserApi.ChangeUrl(url);
        }

        public void Close()
        {
            ws.Close();
        }


        public bool ValiDataCodeImage(out string image)
        {
            throw new NotSupportedException();
        }

        public void VersionUpdate()
        {
            UserApi.VersionUpdate();
        }

        public void CustomerSerVerQQ()
        {
            UserApi.CustomerSerVerQQ();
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
            // Here validateCode is passed on and image is filled by the API rather than by this
            // method, unlike the Al adapter, which ignores both.
            var IsSuccess=  UserApi.Login(userName, password,validateCode,false,out image);
            if (IsSuccess)
            {
                ws.Start();
            }
            return IsSuccess;

        }

        public bool TouZhu(PlayClassifies.LocalClassify.IClassify classify, PlayClassifies.LocalLotteryEnum lotteryName, double issueNo, double productsMoney, string bs, out BettingInfo bettingInfo)
        {
            // classify must implement IFhPlay, or fh is null and GetCode throws
            // NullReferenceException.
            var fh = classify as IFhPlay;

            // databuf holds whatever GetOrder returns, serialized as a JSON value next to code,
            // e.g. {"code":...,"databuf":...}.
            var s=new { code = fh.GetCode(lotteryName), databuf = fh.GetOrder(productsMoney, bs) };

            var JsonStr=JsonConvert.SerializeObject(s);

            // Passing issueNo + 1 places the order on the issue after the one last reported.
            UserApi.TouZhu(JsonStr, issueNo+1);


            // The returned record takes the plan's numbers and play name from classify, while the
            // money and count come from the site-specific play.
            bettingInfo = new BettingInfo()
            {
                GMHM = classify.PlanBettingNum,                           
                TZJE = fh.GetBettingMoney(productsMoney, bs).ToString(),
                ZS = fh.Amount.ToString(),
                WF = classify.PlayName

            };
            return true;
        }
    }


}
