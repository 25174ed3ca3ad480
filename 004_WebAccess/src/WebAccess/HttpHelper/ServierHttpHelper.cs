/*
 * Builds requests for several remote services, grouped by the prefixes Jx, FH, Al and Hx plus an
 * unprefixed set. It picks the HttpHelper method whose envelope fits each service and interprets
 * the replies. Unprefixed endpoints append "/…" to Url, while the prefixed ones append a bare
 * path, so Url must be configured to suit the group in use. Hx login writes its token and cookies
 * into state that later Hx calls reuse, and HxTouzhu can replace that token. EventPushViewError
 * from the inner HttpHelper is relayed through this class's delegate.
 */
using static WebAccess.Loger;
using Newtonsoft.Json;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Net;
using WebAccess;
using WebAccess.HttpHelper;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Text;
using System.Linq;
using WebAccess.Model;
using System.Windows.Input;

namespace WebAccess.HttpHelper
{
    class ServierHttpHelper
    {
        public string Url;

        /// <summary>
        /// Invoked without a null check by the relay lambda, so it must be assigned before PostHx
        /// meets status 20107 or 20102; otherwise the resulting exception is caught in PostHx and
        /// the call returns false.
        /// </summary>
        public Action<int> EventPushViewError;

        private HttpHelper HttpHelper;
        private IMsgBox Msg;

        public ServierHttpHelper(string url, IMsgBox Msg)
        {
            Url = url;
            HttpHelper = new HttpHelper(Msg);
            this.Msg = Msg;
            // The lambda reads the field when the event fires, so assigning EventPushViewError
            // after construction still takes effect.
            HttpHelper.EventPushViewError += (a => { this.EventPushViewError(a); });
        }

        /// <summary>
        /// Sends a GET with the query string "?t=&amp;user_name=…" and returns the image stream as
        /// received.
        /// </summary>
        public System.IO.Stream valid_code(string userName)
        {

            ApiParam param = new ApiParam();
            param.AddParse("t", "");
            param.AddParse("user_name", userName);
            return HttpHelper.GetImage(this.Url + "/valid_code", param);

        }

        public bool Login(string userName, string password, string valid_code, string g_code, string u_g, out Login login)
        {
            ApiParam param = new ApiParam();
            param.AddParse("user_name", userName);
            param.AddParse("password", password);
            param.AddParse("valid_code", valid_code);
            param.AddParse("g_code", g_code);
            param.AddParse("u_g", u_g);
            param.AddParse("command", "login");
            // The reply goes through the HttpModel envelope, so login succeeds only when success
            // is "1".
            return HttpHelper.Post(this.Url + "/login", param, out login);
        }

        


        public bool RemainingMoney(string userId, out RemainingMoney money)
        {
            return HttpHelper.Post(this.Url + "/controller/user/get/get_user_balance/" + userId, new ApiParam(), out money);
        }



        public bool historyPlay(string userId, string lotteryId, string count, out NewPlay play)
        {
            ApiParam param = new ApiParam();
            // Posts an empty form to the same per-user lottery path that newPlay uses.
            return HttpHelper.Post(this.Url + "/controller/lottery/" + userId + "/", param, out play);
        }

        public bool newPlay(string userId, string lotteryId,out NewPlay play)
        {
            // newPlay, nextPlay and NewAndNextPlay share one endpoint and one command value; they
            // differ only in the parameter class serialized into the "param" field, which is sent
            // as raw JSON without URL encoding.
            ApiParam param = new ApiParam();
            ParamNewPlay para = new ParamNewPlay() { lottery_id = lotteryId };
            param.AddParse("command", "lottery_request_transmit_v2");
            param.AddParse("param", JsonConvert.SerializeObject(para));
            return HttpHelper.Post(this.Url + "/controller/lottery/" + userId + "/", param, out play);
        }

        public bool nextPlay(string userId, string lotteryId, out NextPlay play)
        {
            ApiParam param = new ApiParam();
            ParamNextPlayInformation para = new ParamNextPlayInformation() { lottery_id = lotteryId };
            param.AddParse("command", "lottery_request_transmit_v2");
            param.AddParse("param", JsonConvert.SerializeObject(para));
            return HttpHelper.Post(this.Url + "/controller/lottery/" + userId + "/", param, out play);
        }

        public bool NewAndNextPlay(string userId, string lotteryId, out NewAndNextPlay play)
        {
            ApiParam param = new ApiParam();
            ParamNewAndNextPlay para = new ParamNewAndNextPlay() { lottery_id = lotteryId };
            param.AddParse("command", "lottery_request_transmit_v2");
            param.AddParse("param", JsonConvert.SerializeObject(para));
            return HttpHelper.Post(this.Url + "/controller/lottery/" + userId + "/", param, out play);
        }

        internal bool TouZhuLiShi(string userId,int tiaoSu, out TouZhuLiShi liShi)
        {
            ApiParam param = new ApiParam();
            ParamTouZhuLiShi para = new ParamTouZhuLiShi() { yhid=userId};

            // Uses the "logon" variant of the command, unlike the three queries above.
            param.AddParse("command", "lottery_logon_request_transmit_v2");
            param.AddParse("param", JsonConvert.SerializeObject(para));
            return HttpHelper.Post(this.Url + "/controller/lottery/" + userId + "/", param, out liShi);
        }

        /// <summary>
        /// 下注
        /// </summary>
        internal bool TouZhu(string userId, string lotteryId, string playPhase, string methodId, string betMoney, string num, int mode, string multiple, string calc_type, out TouZhu touZhu)
        {
            // Places a bet as a one-element bet_info list; the issue number goes into the issue
            // field.
            ApiParam param = new ApiParam();

            ParamTouZhu para = new ParamTouZhu()
            {
                 lottery_id= lotteryId,
                 issue= playPhase,
                 bet_info=new List<betinfo>(){ new betinfo() { method_id=methodId,number=num,bet_money=betMoney,mode=mode,multiple=multiple,calc_type=calc_type} }
            };

            param.AddParse("command", "lottery_logon_request_transmit_v2");

            param.AddParse("param", JsonConvert.SerializeObject(para));
            return HttpHelper.Post(this.Url + "/controller/lottery/" + userId + "/", param, out touZhu);
        }

        #region Jx

        /// <summary>
        /// Jx login runs in two steps. The credentials are posted first; key "-1" or code "-1"
        /// means refusal, and code "-1" also returns a new captcha image. Otherwise the returned
        /// key and path are passed on to JxLoginValidate, and both steps must succeed.
        /// </summary>
        internal bool JxLogOn(string  userName, string password, string validateCode,out object image)
        {
            image = "";
            ApiParam param = new ApiParam();
            param.AddParse("UserName", userName);
            param.AddParse("Password", password);
            param.AddParse("ValidatorCode", validateCode??"");
            param.AddParse("isRegist", "false");
            string html;
            if(!HttpHelper.Post(this.Url + "Account/LogOn", param, out html))
            {
                return false;
            }
            // The body must be JSON: there is no catch here, so a parse exception, for example on
            // an "error" body, propagates to the caller.
            JObject jo = JObject.Parse(html);
            string key = (string)jo["key"];
            if (key == "-1")
            {
                Msg.ShowMsg((string)jo["msg"]);
                return false;
            }
            string code = (string)jo["code"];
            if (code == "-1")
            {
                Msg.ShowMsg((string)jo["msg"]);
                image = (string)jo["validatorImg"];
                return false;
            }

            string path = (string)jo["path"];
            if (!JxLoginValidate(key, path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts a fixed login URL together with the key and path from JxLogOn; the reply body is
        /// not inspected, so only transport success is reported.
        /// </summary>
        internal bool JxLoginValidate(string key, string path)
        {
            ApiParam param = new ApiParam();
            param.AddParse("url", "http://203.0.113.10:8080/Login");
            param.AddParse("key", key);
            param.AddParse("path", path);
            string html;
            return HttpHelper.Post(this.Url + "LoginValidate", param, out html);
        }

        /// <summary>
        /// Sends a millisecond timestamp; the result is ignored.
        /// </summary>
        internal void JxReportStatus()
        {
            ApiParam param = new ApiParam();
            param.AddParse("t", GetTickms());
            string html;
            HttpHelper.Post(this.Url + "Account/ReportStatus", param, out html);
        }
        /// <summary>
        /// Reads the balance from an HTML fragment instead of JSON, by scanning li elements.
        /// </summary>
        internal bool JxBalanceInfo(out string money)
        {
            money = "";
            ApiParam param = new ApiParam();
            param.AddParse("_", GetTickms());
            string html;
            if (!HttpHelper.Post(this.Url + "Home/BalanceInfo", param, out html))
            {
                return false;
            }
            if(html== "error")
            {
                return false;
            }

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            // SelectNodes returns null when no li exists, e.g. on the page of an expired session.
            HtmlNodeCollection collection = doc.DocumentNode.SelectNodes("//li");
            if (collection == null)
            {
                return false;
            }
            string res1 = "";
            foreach (HtmlNode item in collection)
            {



                // A later li that also contains 余额 overwrites res1; the scan stops at the first li
                // containing 体育账户.
                if (Regex.IsMatch(item.InnerText, "余额"))
                {
                    // InnerText keeps entities, so "&nbsp;" has to be removed as literal text.
                    res1 = item.InnerText.Replace("&nbsp;", "");
                }
                if (Regex.IsMatch(item.InnerText, "盈亏"))
                {
                    var res2 = item.InnerText.Replace("&nbsp;", "");
                }



                if (Regex.IsMatch(item.InnerText, "体育账户"))
                {
                    break;
                }

            }
            // Drops the first three characters, the label, for example "余额:12.50" becomes "12.50";
            // if no matching li was found, res1 is empty and Remove throws
            // ArgumentOutOfRangeException.
            money = res1.Remove(0, 3);


            return true;
        }
        /// <summary>
        /// Builds a form shaped like the site's own order form; free-text fields are URL-encoded
        /// here because ApiParam does not encode values.
        /// </summary>
        internal bool JxTouZhu(string LotteryName,string cName, string playType, string playTypeName, string selectedNums, string amount, string playTypeRadio,string playTypeRadioName ,string currentIssueNo, double betPrice, double currencyUnit, string ratio, out string playID,out string noteTime)
        {
            playID = "";
            noteTime = "";
            ApiParam param = new ApiParam();
            param.AddParse("cName", cName);
            param.AddParse("numberSeprator", WebUtility.UrlEncode(" "));
            param.AddParse("playType", WebUtility.UrlEncode(playType));
            param.AddParse("playTypeName", WebUtility.UrlEncode(playTypeName));
            param.AddParse("selectedNums", WebUtility.UrlEncode(selectedNums));
            param.AddParse("amount", amount);
            param.AddParse("playTypeRadio", playTypeRadio);
            param.AddParse("playTypeRadioName", WebUtility.UrlEncode(playTypeRadioName));
            param.AddParse("selectedTotalNums", "0");
            param.AddParse("stopBetting", "False");
            // The issue number is parsed as a double and incremented, for example "1000" is sent
            // as "1001", while LastIssueNo keeps the value as passed.
            param.AddParse("currentIssueNo", (double.Parse(currentIssueNo) + 1).ToString());
            param.AddParse("LastIssueNoIsLottery", "True");
            // In a custom format "/" becomes the current culture's date separator; EndTime is
            // always 10 minutes after CurrentTime.
            param.AddParse("CurrentTime", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
            param.AddParse("EndTime", (DateTime.Now + TimeSpan.Parse("00:10:00")).ToString("MM/dd/yyyy HH:mm:ss"));
            param.AddParse("LastIssueNo", currentIssueNo);
            param.AddParse("habitRebatePro", "0");
            param.AddParse("betPrice", "1");
            // When ratio is the string "null", betPrice is sent; otherwise currencyUnit is
            // multiplied by the integer ratio, for example 0.1 × 2 gives "0.2", and a non-numeric
            // ratio makes int.Parse throw.
            param.AddParse("Price", ratio == "null"? betPrice.ToString(): (currencyUnit*int.Parse(ratio)).ToString());
            param.AddParse("habitRebatePro", "0");
            param.AddParse("customerBonusPct", "");
            param.AddParse("currencyUnit", currencyUnit.ToString());
            param.AddParse("ratio", ratio);

            // GetKey yields uppercase hex, so it is lowercased here.
            param.AddParse("Key", GetKey().ToLower());
            param.AddParse("times", GetTiems());
            // Logs the parameters in query form for tracing; the request itself is sent as a form
            // body.
            Logger.Info(param.GetString());
            string html;
            if (!HttpHelper.Post(this.Url + LotteryName + "/PlaceOrder", param, out html))
            { 
                return false;
            }

            JObject jo = JObject.Parse(html);
            var success = (bool)jo["success"];
            if (!success)
            {
                Msg.ShowMsg(jo["message"].ToString());
            }
            // playID and noteTime are read whether or not success is true, so the reply must
            // contain both keys or a NullReferenceException escapes.
            playID = jo["playID"].ToString();
            noteTime = jo["noteTime"].ToString();
            return success;
        }

        /// <summary>
        /// 获取下单记录
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="bInf"></param>
        /// <returns></returns>
        internal bool BettingLogInf(string orderId, out  BettingLogInf bInf)
        {
            // Parses an HTML order-detail page: CRLFs are removed, every tag is replaced by a
            // space, and one regex then captures the text between the 16 labels.
            bInf = null;

            ApiParam param = new ApiParam();
            param.AddParse("orderId", orderId);
            string html;

            if (!HttpHelper.Post(this.Url + "Account/OrderDetails", param, out html))
            {
                return false;
            }
            // Only "\r\n" is removed, and "." does not match "\n", so a page with bare "\n" line
            // breaks will not match; a failed match leaves every group empty and all fields become
            // "".
            Match match = Regex.Match(Regex.Replace(Regex.Replace(html, "\r\n", ""), "<.+?>", " "),
                  "投注号码(.+)投注数量(.+)单注金额(.+)倍数(.+)期号(.+)投注金额(.+)彩种(.+)玩法(.+)中奖注数(.+)奖金/赔率(.+)开奖号码(.+)中奖金额(.+)交易时间(.+)返点(.+)状态(.+)盈亏(.+)");


            // Only groups 1, 2, 5, 7, 11, 12 and 16 are mapped; the other captured fields are
            // dropped.
            bInf = new BettingLogInf()
            {
                TZHM = match.Groups[1].Value.Trim(),
                TZSL = match.Groups[2].Value.Trim(),
                QH = match.Groups[5].Value.Trim(),
                CZ = match.Groups[7].Value.Trim(),
                KJHM = match.Groups[11].Value.Trim(),
                ZJJE = match.Groups[12].Value.Trim(),
                YK = match.Groups[16].Value.Trim(),
                Key = orderId
            };

            return true;
        }

        internal bool ValiDataCodeImage(out string image)
        {
            // Posts an empty UserName only to get a fresh captcha image string; a reply without
            // validatorImg throws.
            image = "";
            ApiParam param = new ApiParam();
            param.AddParse("UserName", "");
            string html;
            if (HttpHelper.Post(this.Url + "Account/CheckLoginError", param, out html))
            {
                JObject jo = JObject.Parse(html);
                image = jo["validatorImg"].ToString();
                return true;
            }
            return false;
        }
        #endregion

        private string GetTiems()
        {
            // Formats weekday and month names with en-US so they do not depend on the machine's
            // culture; the trailing text is a fixed literal appended as-is.
            return System.DateTime.Now.ToString("ddd MMM dd yyyy HH:mm:ss", new CultureInfo("en-US"))+ " GMT 0800 ($([char]20013)$([char]22269)$([char]26631)$([char]20934)$([char]26102)$([char]38388))";
        }

        private string GetTickms()
        {
            // DateTime ticks are 100 ns; subtracting the tick count of the Unix epoch and dividing
            // by 10,000 gives milliseconds since the epoch.
            var utcNow = DateTime.Now.ToUniversalTime();
            var ticks = utcNow.Ticks - 621355968000000000 ;

            return (ticks/10000).ToString();
        }
        
        private string GetKey()
        {
            // Each run of x or y in the template is replaced by that many random hex digits, while
            // "-" and "4" stay fixed; for example "4xxx" becomes "4" followed by three random
            // digits.
            Random random = new Random();
            return Regex.Replace("xxxxxxxx-xxxx-4xxx-yxxx-xxxxxxxxxxxx", "[xy]+",o=> {
                 int len= o.Value.Count();
                 string res = "";
                 for (int i = 0; i < len; i++)
                 {
                     res+= random.Next(0, 16).ToString("X");
                 }
                return res;
            });
        }

        /// <summary>
        /// FH余额查询
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        internal bool FHBalanceInfo(out string money)
        {
            // Asks the home-init endpoint for userInfo only and reads the money string from it;
            // money stays "" on failure.
            money = "";
            FHBalanceInfo result;
            var res = HttpHelper.PostFH(Url + "all/home_index_init", JsonConvert.SerializeObject(new { needFields = "userInfo" }),out result,true);
            if (res)
            {
                money = result.userInfo.money;
            }
            return res;
        }
       

        internal bool FHTouzhu(string param)
        {
            // The caller supplies the full JSON order; the reply payload is discarded and only the
            // resCode check decides the result.
            FHPlaceOrderRevice res;
            return HttpHelper.PostFH(Url + "all/home_Orders_placeOrder", param, out res, true);
        }

        /// <summary>
        /// 登录账号
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal bool FHLogin(string userName, string password,string source="1",bool guest=false)
        {

            // source defaults to "1"; the login payload is read into an object and discarded.
            object result;
            return HttpHelper.PostFH(Url + "all/home_LoginOrRegister_login", JsonConvert.SerializeObject(new { username= userName, password= password, source= source }),out result);
        }

        internal bool FHOrderList(out FHOrders result,int page=1, string status= "-3")
        {
            // page is sent as a string; status defaults to "-3".
            return HttpHelper.PostFH(Url + "all/home_User_orderList", JsonConvert.SerializeObject(new
            {
                page=page.ToString(),
                status=status
            }),out result,false);
        }


        internal bool AlBalanceInfo(string oid, out string money)
        {
            // money is "" whenever the request or deserialization fails.
            var orderData = new
            {
                oid = oid
            };
            AlBalanceInfo result;
            var res = HttpHelper.PostAl(Url + "getinfo/money", JsonConvert.SerializeObject(orderData), out result, true);
            money = res ? result.user_balance : "";
            return res;
        }

        internal bool AlLogin(string userName, string password, string url, out AlLogin result)
        {
            var orderData = new
            {
                username = userName,
                pwd = password,
                test_url = url
            };
            // Sends the credentials and the given test_url as JSON and returns the deserialized
            // reply.
            return HttpHelper.PostAl(Url + "user/signin", JsonConvert.SerializeObject(orderData), out result,true);
        }

        internal bool AlBettingLogInf(string oid, string v1, int v2, out List<AlOrders> orders)
        {
            // v1 is sent as issueno and v2 as lotteryid.
            var orderData = new
            {
                oid = oid,
                issueno = v1,
                lotteryid = v2
            };
            return HttpHelper.PostAl(Url + "getinfo/het", JsonConvert.SerializeObject(orderData), out orders, true);
        }

        internal bool AlTouZhu(string param,out List<AlBettingRevice> result)
        {
            // The caller supplies the full JSON body, and the whole reply is deserialized as a
            // list.
            return HttpHelper.PostAl(Url + "inup", param,out result);
        }
        /// <summary>
        /// Hx登录
        /// </summary>
        /// <param name="loginParam"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        internal bool HxLogin(string loginParam, out HxLogin result)
        {
            // The return value only means the request and deserialization worked; login itself
            // succeeded only when result.status is 10000, so callers must check it.
            bool res= HttpHelper.PostHx(Url + "api/auth/login", loginParam, out result);
            if (res)
            {
                if (result.status == 10000)
                {
                    HttpHelper.Token = result.data.token;
                    // The cookie string is appended to, not replaced, so repeated logins
                    // accumulate entries.
                    HttpHelper.cookieStr += "auth=" + result.data.token + ";" + result.data.cookie.cookie_name + "=" + result.data.cookie.sessid + ";";
                    Cookie co = new Cookie("auth", result.data.token);
                    co.Domain = "localhost";
                    Cookie co2 = new Cookie(result.data.cookie.cookie_name, result.data.cookie.sessid, result.data.cookie.cookie_path);
                    co2.Domain = "localhost";


                    // Both cookies are added to the shared HttpHelperCookie container, with Domain
                    // set to "localhost".
                    HttpHelperCookie.myCookieContainer.Add(co);
                    HttpHelperCookie.myCookieContainer.Add(co2);
                }
            }
            // A non-10000 status is shown to the user, but the method still returns true.
            if (res && result.status != 10000)
            {
                Msg.ShowMsg(result.message);
            }
            return res;
        }

        internal bool HxBalanceInfo(out string money)
        {
            money = "";
            HxBalanceInfo res;
            // Both transport success and status 10000 are required before the balance is read.
            if (!HttpHelper.GetHx(Url + "api/account/balance", out res) || res.status != 10000)
            {
                return false;
            }
            money = res.data.balance.ToString();
            return true;
        }
        internal bool HxBettingLogInf(out List<HxOrder> result)
        {
            HxOrders data;
            var res= HttpHelper.GetHx(Url + "api/lottery/projects", out data);
            // result is null when the request fails.
            result = data?.data;
            return res;
        }

        internal bool HxTouzhu(string param)
        {
            object res;
            // The success flag is ignored; res stays null on failure, which the next check
            // catches.
            HttpHelper.PostHx(Url + "api/lottery/bet", param, out res);
            if (res == null)
            {
                return false;
            }
            // Deserializing into object produces a JSON token whose ToString is indented, which is
            // why the token regex below allows an optional space after the colon.
            string html = res.ToString();
            JObject jo = JObject.Parse(html);
            if (jo["status"].ToString() != "10000")
            {
                // When the reply mentions authorization, the token is taken from the body and
                // stored for later Hx calls, but this bet still returns false.
                if (Regex.IsMatch(html, "authorization"))
                {
                    Match match = Regex.Match(html, "\"token\": ?\"(.*?)\"");
                    HttpHelper.Token = match.Groups[1].ToString();
                }
                return false;
            }
            return true;
        }

        internal bool HxValiCode(out object result)
        {
           // Returns the captcha reply deserialized as a generic object.
           return HttpHelper.GetHx(Url + "api/captcha",out result);
        }
    }
}
