/*
 * Adapts to IAccess a site whose login and draw feed both run through a WebSocket. The socket is
 * started in the constructor, because Login asks it for a login payload and waits for the reply,
 * which reaches _LoginParam through Ws_eventLoginAnalysisResult. Login then adds the validation
 * code and a nonce, posts the payload through the user API, and keeps the validation key from a
 * failed attempt in _ValiCodeKey for the next try. TouZhu builds a typed order using site IDs from
 * LotteryIdComparisonHx, an issue string from GetIssueNo and a unit mode from GetMode.
 */
using System;
using System.Collections.Generic;
using WebAccess.Api;
using WebAccess;
using PlayClassifies;
using BettingBll.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayClassifies.hx;
using BettingBll.恒煊;
using System.Threading;

namespace BettingBll
{
    internal class HxAccess : IAccess
    {
        HxUserApi UserApi = new HxUserApi("https://site-b.example/", new MsgBox(),System.Configuration.ConfigurationManager.AppSettings["LocalUrl"] ?? "http://203.0.113.10/tp/public", "605");
        恒煊.WebSocketMsgHandler ws = new 恒煊.WebSocketMsgHandler();

        public event Action<Uri> EventVersionUpdata;
        public event Action<String> EventMoney;
        public event Action<String, String> EventPlaySuccess;
        public event Action<WebAccess.Model.BettingLogInf> EventBettingInfReturn;
        public event Action<LotteryFanOutData> eventLotteryFanOut;
        public event Action<string> EventCustomerSerQQ;
        public event Action<int> EventPushViewError;
        /// <summary>
        /// The login payload is written by the socket callback and read by the polling loop in
        /// Login; an empty value means no reply has arrived yet.
        /// </summary>
        string _LoginParam;
        /// <summary>
        /// The validation key from the last failed login, which is put in front of the next
        /// validation code.
        /// </summary>
        string _ValiCodeKey;

        public HxAccess()
        {
            UserApi.EventMoney += (a) =>
            {
                EventMoney?.Invoke(a);
            };

            UserApi.EventVersionUpdata += url =>
            {


                EventVersionUpdata?.Invoke(url);
            };

            UserApi.EventPlaySuccess += (s, s1) =>
            {

                EventPlaySuccess(s, s1);

            };


            UserApi.EventBettingInfReturn += (b =>
            {
                EventBettingInfReturn?.Invoke(b);
            });

            ws.eventLoginAnalysisResult += Ws_eventLoginAnalysisResult;


            UserApi.EventCustomerSerQQ += (a =>
            {

                EventCustomerSerQQ?.Invoke(a);


            });

            // Of the four adapters, only this one relays EventPushViewError from the API.
            UserApi.EventPushViewError += (a =>
            {

                EventPushViewError?.Invoke(a);

            });


            ws.eventLotteryFanOut += (a => {
                LocalFanOut<lottery> localFanOut = new LocalFanOut<lottery>();

                // Messages that are not valid JSON for this shape are dropped silently.
                try
                {
                    localFanOut = JsonConvert.DeserializeObject<LocalFanOut<lottery>>(a);
                }
                catch (Exception)
                {

                    return;
                }

                // Messages titled registerServer are skipped and never reach eventLotteryFanOut.
                if (localFanOut.title == "registerServer")
                {
                    return;
                }

                eventLotteryFanOut?.Invoke(new LotteryFanOutData()
                {

                    CurrentLotteryNum = localFanOut.data.number,
                    IssueNo = localFanOut.data.CompleteNum,
                    LotteryID = localFanOut.data.lid.ToString()

                });


            });


            // The socket is started here rather than after login because Login needs it to obtain
            // its payload.
            ws.Start();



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



        public bool Login(string userName, string passWord, string validateCode, out object image)
        {
            image = null;
            // Sends the credentials over the socket; the reply sets _LoginParam asynchronously.
            ws.GetLoginAnalysis(userName, passWord);
            int i = 0;
            // Polls every 200 ms up to 50 times, about 10 seconds, then gives up and returns false
            // with image null.
            do
            {
                i++;
                Thread.Sleep(200);
                if (!string.IsNullOrEmpty(_LoginParam))
                {


                    // When a validation code is given, the payload is rebuilt with validcode set
                    // to key:code, e.g. key abc and code 1234 give abc:1234, and a fresh nonce.
                    if (!string.IsNullOrEmpty(validateCode))
                    {
                        var info = JsonConvert.DeserializeObject<HxLoginParam>(_LoginParam);
                        info.validcode = _ValiCodeKey + ":" + validateCode;
                        info.nonce = GetNonce();
                        _LoginParam = JsonConvert.SerializeObject(info);
                    }

                    var isSuccess = UserApi.Login(_LoginParam, out image);
                    // On failure the API returns the image and the key joined by a comma: part 0
                    // goes back to the caller as the image and part 1 is kept for the next
                    // attempt. The value must contain a comma, or indexing part 1 throws
                    // IndexOutOfRangeException.
                    if (!isSuccess && image != null)
                    {
                        _ValiCodeKey = image?.ToString().Split(',')[1];
                        image = image?.ToString().Split(',')[0];
                    }

                    // Cleared so that the next Login waits for a fresh socket reply instead of
                    // reusing this payload.
                    _LoginParam = "";
                    return isSuccess;
                }


            } while (i < 50);

            return false;
        }

        private void Ws_eventLoginAnalysisResult(string obj)
        {

            // Keeps only the data member of the socket reply, as a JSON string.
            _LoginParam = JObject.Parse(obj)["data"].ToString();

        }

        public bool TouZhu(PlayClassifies.LocalClassify.IClassify classify, PlayClassifies.LocalLotteryEnum lotteryName, double issueNo, double productsMoney, string bs, out BettingInfo bettingInfo)
        {

            // classify must implement IHxPlay, or Hx is null and the first member access throws.
            var Hx = classify as IHxPlay;
            // The order is for the next issue, so every use below, including GetIssueNo and
            // UserApi.TouZhu, sees issueNo + 1.
            issueNo += 1;
            // Money is BettingMoney doubled in both the item and the total, e.g. 1.5 gives 3 and
            // lt_total_money "3.000". The total uses three decimals in invariant culture, so no
            // comma decimal separator appears. times parses bs as an int and throws
            // FormatException if it isn't one.
            var item = new HxBettingInfo()
            {

                curmid = LotteryIdComparisonHx.GetCurmid(lotteryName),
                lotteryid = LotteryIdComparisonHx.GetLotteryID(lotteryName),
                lt_issue_start = GetIssueNo(issueNo, lotteryName),
                lt_project = new List<Lt_projectItem>()
                { new Lt_projectItem()
                {
                    codes=Hx.BettingCode,
                    desc=Hx.Desc,
                    menuid= Hx.Menuid(lotteryName),
                    methodid=Hx.Methodid(lotteryName),
                    mode=GetMode(productsMoney),
                    money=Hx.BettingMoney(productsMoney,bs)*2,
                    nums=Hx.Amount,
                    omodel=2,
                    times=int.Parse(bs),
                    type=Hx.type
                }
                },
                lt_total_money = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", Hx.BettingMoney(productsMoney, bs) * 2),
                lt_total_nums = Hx.Amount,
                nonce = GetNonce()


            };

            var JsStr = JsonConvert.SerializeObject(item);

            UserApi.TouZhu(JsStr, issueNo);

            bettingInfo = new BettingInfo()
            {
                GMHM = classify.PlanBettingNum,
                TZJE = (Hx.BettingMoney(productsMoney, bs) * 2).ToString(),
                ZS = Hx.Amount.ToString(),
                WF = classify.PlayName

            };
            return true;
        }

        /// <summary>
        /// Builds the site's issue string from today's local date and the padded issue number, e.g.
        /// 重庆时时彩 issue 7 gives yyyyMMdd-0007. 重庆时时彩五分彩 leaves out the dash, 湖北快乐十分 uses the bare
        /// number, and lotteries not listed here return an empty string.
        /// </summary>
        private string GetIssueNo(double issueNo, LocalLotteryEnum lotteryEnum)
        {
            string no = "";

            switch (lotteryEnum)
            {
                case LocalLotteryEnum.重庆时时彩:
                    no = issueNo.ToString().PadLeft(4, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    no = issueNo.ToString().PadLeft(3, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.北京pk10:
                    no = issueNo.ToString().PadLeft(3, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.快3:
                    no = issueNo.ToString().PadLeft(4, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.EOS五分彩:
                    no = issueNo.ToString().PadLeft(2, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.EOS赛车:
                    no = issueNo.ToString().PadLeft(2, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.EOS快三:
                    no = issueNo.ToString().PadLeft(2, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
                case LocalLotteryEnum.重庆时时彩五分彩:
                    no = issueNo.ToString().PadLeft(3, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + no;
                    break;
                case LocalLotteryEnum.湖北快乐十分:
                    no = issueNo.ToString();
                    break;
                case LocalLotteryEnum.重庆快乐十分:
                    no = issueNo.ToString().PadLeft(3, '0');
                    no = DateTime.Now.ToString("yyyyMMdd") + "-" + no;
                    break;
            }

            return no;
        }

        /// <summary>
        /// Maps the unit price to the site's mode code: 1 to 1, 0.1 to 2, 0.01 to 3 and 0.001 to 4.
        /// Values are matched by exact double equality, and any other value gives 0.
        /// </summary>
        private int GetMode(double productsMoney)
        {
            int mode = 0;

            switch (productsMoney)
            {
                case 1:
                    mode = 1;
                    break;
                case 0.1:
                    mode = 2;
                    break;
                case 0.01:
                    mode = 3;
                    break;
                case 0.001:
                    mode = 4;
                    break;
            }

            return mode;
        }
        private string GetNonce()
        {
            // A GUID without dashes is exactly 32 hex characters, so Substring keeps the whole
            // value.
            return Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32);
        }

        public bool ValiDataCodeImage(out string image)
        {
            throw new NotSupportedException();
        }

        public void VersionUpdate()
        {
            UserApi.VersionUpdate();
        }
    }


}
