/*
 * Drives the jx site through IAccess against the local test server: the push channel that login
 * opens, refusals and captcha rounds, balance, and a bet with its record after a draw. Bets go
 * through Sites.Bet, which classifies Sites.Plan, bets for the issue after the one given and
 * returns the first EventPlaySuccess value, which these tests use as the order id. Admin calls on
 * Stubs check the stored orders and open draws that settle them and push the result.
 */
using System.Linq;
using BettingBll;
using BettingBll.Model;
using Newtonsoft.Json.Linq;
using PlayClassifies;
using Xunit;

namespace Tests
{
    /// <summary>The jx site through JxAccess: login with captcha, balance, bet, bet record and the draw push.</summary>
    public class JxTests
    {
        static IAccess Open() => Sites.Open(PlayWebEnum.jx);

        /// <summary>
        /// Logs in with an empty captcha and fails the test at once if the site refuses.
        /// </summary>
        static IAccess LogIn(string user)
        {
            var jx = Open();
            object image;
            Assert.True(jx.Login(user, "jxpass", "", out image));
            return jx;
        }

        /// <summary>Bets the plan once; returns the playID.</summary>
        static string Bet(IAccess jx, double issue, out BettingInfo info) => Sites.Bet(jx, PlayWebEnum.jx, issue, out info);

        [Fact]
        public void LoginStartsThePushChannel_DrawsReachItUntilClose()
        {
            var jx = LogIn("jxuser");
            try
            {
                var got = new System.Collections.Concurrent.BlockingCollection<LotteryFanOutData>();
                // The BlockingCollection lets the push thread hand draws to the test thread.
                jx.eventLotteryFanOut += got.Add;
                LotteryFanOutData draw = null;
                // The draw is repeated, up to 20 tries of 1 s each, because the channel opened by
                // login may not be listening yet; the loop ends at the first draw taken.
                for (int i = 0; i < 20 && !got.TryTake(out draw, 1000); i++)
                    Stubs.Draw("jx", "ChongQing", "6001", "1,2,3,4,5");
                Assert.NotNull(draw);
                Assert.Equal("1,2,3,4,5", draw.CurrentLotteryNum);
                Assert.Equal("ChongQing", draw.LotteryID);
                Assert.Equal("6001", draw.IssueNo);

                // After Close the channel must stop, so a later draw must not arrive within 3 s.
                jx.Close();
                Stubs.Draw("jx", "ChongQing", "6002", "5,4,3,2,1");
                Assert.False(got.TryTake(out draw, 3000));
            }
            finally
            {
                jx.Close();
            }
        }

        [Fact]
        public void WrongPasswordRefusedWithTheSiteMessage()
        {
            MsgBoxes.Watch();
            var jx = Open();
            try
            {
                object image;
                Assert.False(jx.Login("jxuser", "wrong", "", out image));
                // The site's refusal text is shown in a message box, which MsgBoxes closes and
                // records.
                Assert.True(MsgBoxes.Shown("用户名或密码错误"));
            }
            finally
            {
                jx.Close();
            }
        }

        [Fact]
        public void CaptchaAskedThenAnswered_ValiDataCodeImageMakesAFreshOne()
        {
            MsgBoxes.Watch();
            var jx = Open();
            try
            {
                object image;
                // jxcode needs a code, and the image comes back as a data URI string.
                Assert.False(jx.Login("jxcode", "jxpass", "", out image));
                Assert.StartsWith("data:image/png;base64,", (string)image);
                Assert.True(MsgBoxes.Shown("请输入验证码"));
                Assert.True(jx.Login("jxcode", "jxpass", Stubs.Captcha("jx"), out image));

                string fresh;
                // ValiDataCodeImage asks for a new image, and the server issues a new code along
                // with it.
                Assert.True(jx.ValiDataCodeImage(out fresh));
                Assert.StartsWith("data:image/png;base64,", fresh);
                Assert.NotEqual("", Stubs.Captcha("jx")); // the login above used the code up
            }
            finally
            {
                jx.Close();
            }
        }

        [Fact]
        public void BalanceReadFromTheSite()
        {
            var jx = LogIn("jxuser");
            try
            {
                // jx reports the balance as text with two decimals.
                Assert.Equal("1000.00", Events.Next<string>(h => jx.EventMoney += h, jx.BalanceInfo));
            }
            finally
            {
                jx.Close();
            }
        }

        [Fact]
        public void BetPlacedWithTheClassifierNumbersOnTheNextIssue()
        {
            var jx = LogIn("jxbet");
            try
            {
                BettingInfo info;
                // Betting after 7001 places the bet on 7002, and id is the order id the site
                // returned.
                var id = Bet(jx, 7001, out info);
                // Only the 万位 place holds digits and the other four are empty, giving 13579,,,,; 5
                // notes make a stake of 10.
                Assert.Equal(new[] { "定位胆", "13579,,,,", "5", "10" }, new[] { info.WF, info.GMHM, info.ZS, info.TZJE });

                var order = JArray.Parse(Stubs.Get("/admin/orders/jx")).Single(o => (string)o["id"] == id);
                // The order fields are read as strings into one array, so a single assert compares
                // all six.
                Assert.Equal(new[] { "jxbet", "ChongQing", "7002", "五星定位胆", "13579,,,,", "10" },
                    new[] { "user", "lottery", "issue", "play", "numbers", "money" }.Select(k => (string)order[k]).ToArray());
                // 1000.00 less the 10 stake.
                Assert.Equal("990.00", Events.Next<string>(h => jx.EventMoney += h, jx.BalanceInfo));
            }
            finally
            {
                jx.Close();
            }
        }

        [Fact]
        public void BetRecordAfterADraw()
        {
            var jx = LogIn("jxrec");
            try
            {
                BettingInfo info;
                var id = Bet(jx, 8001, out info);
                // Issue 8002 is drawn with a win of 19.5 for the order.
                Stubs.Draw("jx", "ChongQing", "8002", "1,0,0,0,0", 19.5m);

                var inf = Events.Next<WebAccess.Model.BettingLogInf>(h => jx.EventBettingInfReturn += h, () => jx.BettingLogInf(id));
                // YK is the win less the stake: 19.50 − 10 = 9.50; amounts come back with two
                // decimals and Key is the order id.
                Assert.Equal(new[] { "13579,,,,", "5", "8002", "ChongQing", "1,0,0,0,0", "19.50", "9.50", id },
                    new[] { inf.TZHM, inf.TZSL, inf.QH, inf.CZ, inf.KJHM, inf.ZJJE, inf.YK, inf.Key });
            }
            finally
            {
                jx.Close();
            }
        }
    }
}
