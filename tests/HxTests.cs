/*
 * Drives the hx site end to end through IAccess against the local test server at Stubs.Url: login,
 * captcha, balance, bets, bet records, draw pushes and the raw push socket. Each test opens its
 * own access, acts on it and closes it in finally. Results arrive as events, so helpers hand a
 * deferred job to Events.Next, which subscribes first and only then runs the job; that is why Bet
 * returns an Action instead of betting at once. Admin calls on Stubs read the stored orders, fetch
 * captcha codes, expire tokens and open draws that settle orders and push their results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BettingBll;
using BettingBll.Model;
using Newtonsoft.Json.Linq;
using PlayClassifies;
using WebAccess.Model;
using Xunit;

namespace Tests
{
    /// <summary>The hx site through HxAccess: login over the vendor's socket, balance, bets, bet records and draws.</summary>
    public class HxTests
    {
        /// <summary>
        /// Gets the hx access and repoints it at the local site URL through Sites.Open; nothing is
        /// logged in yet.
        /// </summary>
        static IAccess Open() => Sites.Open(PlayWebEnum.hx);

        /// <summary>
        /// Logs in with an empty captcha and fails the test at once if the site refuses, so callers
        /// can rely on a session.
        /// </summary>
        static IAccess LoggedIn(string user)
        {
            var hx = Open();
            object image;
            Assert.True(hx.Login(user, "hxpass", "", out image));
            return hx;
        }

        /// <summary>Bets 13579 on 万位 of 重庆时时彩 for the issue after <paramref name="issue"/>: 5 bets of 2 yuan.</summary>
        static Action Bet(IAccess hx, double issue, Action<BettingInfo> info = null) => () =>
        {
            // A fresh classifier for each bet, already fed Sites.Plan, so earlier bets leave no
            // state in it.
            var c = Sites.Classify(PlayWebEnum.hx);
            BettingInfo bettingInfo;
            // The issue passed is the last drawn one and the site bets on the next, so 110 leads
            // to 111 in the tests below.
            Assert.True(hx.TouZhu(c, LocalLotteryEnum.重庆时时彩, issue, 1, "1", out bettingInfo));
            info?.Invoke(bettingInfo);
        };

        /// <summary>
        /// Builds the site's issue number for today: Issue(111) gives yyyyMMdd-0111, with the
        /// number padded to four digits.
        /// </summary>
        static string Issue(int n) => DateTime.Now.ToString("yyyyMMdd") + "-" + n.ToString("0000");

        /// <summary>
        /// Asks for the balance and parses the first EventMoney value; double.Parse reads it with
        /// the current culture.
        /// </summary>
        static double Balance(IAccess hx) => double.Parse(Events.Next<string>(h => hx.EventMoney += h, hx.BalanceInfo));

        /// <summary>
        /// EventPlaySuccess passes an issue and a time, and only the issue is kept, so a bet after
        /// 110 yields "111".
        /// </summary>
        static string Placed(IAccess hx, Action bet) => Events.Next<string>(h => hx.EventPlaySuccess += (issue, time) => h(issue), bet);

        [Fact]
        public void LoginGivesTokenAndSessionCookie()
        {
            var hx = LoggedIn("hxuser");
            try
            {
                // The session cookie sits in the shared static container and is looked up under
                // the same URL the access was pointed at.
                Assert.NotNull(HttpHelperCookie.myCookieContainer.GetCookies(new Uri(Stubs.Url("hx")))["hx_session"]);
                Assert.Equal(1000, Balance(hx));
            }
            finally
            {
                hx.Close();
            }
        }

        [Fact]
        public void WrongPasswordRefused()
        {
            // Touching MsgBoxes runs its static constructor, which starts the thread that closes
            // boxes and records their texts; Shown then waits up to 20 s for the text.
            MsgBoxes.Watch();
            var hx = Open();
            try
            {
                object image;
                Assert.False(hx.Login("hxuser", "wrong", "", out image));
                // A refused login hands back no captcha image.
                Assert.Null(image);
                Assert.True(MsgBoxes.Shown("用户名或密码错误"));
                // A site that can't be reached refuses too.
                hx.ChangeUrl("http://localhost:1/");
                // No site is expected at port 1, and Login must report that failure as false
                // rather than throw.
                Assert.False(hx.Login("hxuser", "hxpass", "", out image));
            }
            finally
            {
                hx.Close();
            }
        }

        [Fact]
        public void CaptchaRound()
        {
            MsgBoxes.Watch();
            var hx = Open();
            try
            {
                object image;
                // The hxcode user needs a code: the empty answer fails and the image comes back as
                // a base64 string.
                Assert.False(hx.Login("hxcode", "hxpass", "", out image));
                Assert.StartsWith("iVBORw0KGgo", (string)image);
                // Stubs.Captcha reads the code the server issued with the last image, so this has
                // to follow the failed try.
                Assert.True(hx.Login("hxcode", "hxpass", Stubs.Captcha("hx"), out image));
            }
            finally
            {
                hx.Close();
            }
        }

        [Fact]
        public void BetPlacedAndStakeTakenOff()
        {
            var hx = LoggedIn("hxbet");
            try
            {
                var before = Balance(hx);
                BettingInfo info = null;
                // info is assigned while the job runs, before Placed starts waiting for the event.
                Assert.Equal("111", Placed(hx, Bet(hx, 110, i => info = i)));
                // Five numbers make 5 notes, and at 2 yuan each the stake TZJE is 10.
                Assert.Equal(("万位五码", "13579", "5", "10"), (info.WF, info.GMHM, info.ZS, info.TZJE));
                // The admin order list is searched by issue, so orders from other tests on the
                // same server don't match.
                var order = JArray.Parse(Stubs.Get("/admin/orders/hx")).First(o => (string)o["issue"] == Issue(111));
                // These are the site's own codes: lottery 19, play 30, and five places joined by
                // |, with the chosen digits in the first place joined by &.
                Assert.Equal(("19", "30", "1&3&5&7&9||||", 10m), ((string)order["lottery"], (string)order["play"], (string)order["numbers"], (decimal)order["money"]));
                // The stake is taken off when the bet is placed, before any draw.
                Assert.Equal(before - 10, Balance(hx));
            }
            finally
            {
                hx.Close();
            }
        }

        [Fact]
        public void BetRecordAfterTheDraw()
        {
            var hx = LoggedIn("hxbet");
            try
            {
                Placed(hx, Bet(hx, 120));
                // The draw settles issue 0121's orders with a win of 19.5.
                Stubs.Draw("hx", "19", Issue(121), "1,3,5,7,9", 19.5m);
                var log = Events.Next<BettingLogInf>(h => hx.EventBettingInfReturn += h, () => hx.BettingLogInf(Issue(121)));
                // YK is the win less the 10 stake: 19.5 − 10 = 9.5.
                Assert.Equal((Issue(121), "9.5", "19.5"), (log.QH, log.YK, log.ZJJE));
            }
            finally
            {
                hx.Close();
            }
        }

        [Fact]
        public void DrawPushed()
        {
            // No login here: the draw push has to reach an access that was only opened.
            var hx = Open();
            try
            {
                var draw = Events.Next<LotteryFanOutData>(h => hx.eventLotteryFanOut += h, () => Stubs.Draw("hx", "19", Issue(150), "2,4,6,8,0"));
                Assert.Equal(("19", Issue(150), "2,4,6,8,0"), (draw.LotteryID, draw.IssueNo, draw.CurrentLotteryNum));
            }
            finally
            {
                hx.Close();
            }
        }

        /// <summary>The vendor's socket: a read holding only delimiters, then one holding two messages.</summary>
        [Fact]
        public void PushedMessagesSharingOneReadAllArrive()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // global:: names the root Socket namespace, since Socket alone would also match
            // System.Net.Sockets.Socket from the usings.
            var socket = new global::Socket.Socket((IPEndPoint)listener.LocalEndpoint);
            var got = new List<string>();
            socket.MessageReceived += m => { lock (got) got.Add(m); };
            try
            {
                // Accept is started before Start connects, so the connection finds a pending
                // accept.
                var accepted = listener.AcceptTcpClientAsync();
                Assert.True(socket.Start());
                using (var server = accepted.Result)
                {
                    // The first chunk holds only the &sup; delimiter and must raise nothing; the
                    // second holds two messages that must each be raised.
                    foreach (var chunk in new[] { "&sup;", "一&sup;二&sup;" })
                    {
                        var bytes = Encoding.UTF8.GetBytes(chunk);
                        server.GetStream().Write(bytes, 0, bytes.Length);
                        // The pause makes it likely that each chunk arrives as its own read.
                        Thread.Sleep(500);
                    }
                    // Waits up to 5 s for two messages; a third, empty one from the delimiter-only
                    // read would fail the next assert.
                    Assert.True(SpinWait.SpinUntil(() => { lock (got) return got.Count == 2; }, 5000));
                    // Sorting on m == "二" puts false before true, so the check doesn't depend on
                    // the order the handler ran in.
                    Assert.Equal(new[] { "一", "二" }, got.OrderBy(m => m == "二"));
                }
            }
            finally
            {
                socket.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public void ExpiredTokenRenewedForTheNextBet()
        {
            var hx = LoggedIn("hxbet");
            try
            {
                // This admin call makes the server treat hxbet's token as expired.
                Stubs.Post("/admin/hx/expire/hxbet", "");
                // The first bet after expiry raises no success within the 3 s that None waits.
                Assert.True(Events.None<string>(h => hx.EventPlaySuccess += (issue, time) => h(issue), Bet(hx, 130)));
                // The following bet succeeds and is placed for 132, so the access holds a working
                // token again.
                Assert.Equal("132", Placed(hx, Bet(hx, 131)));
            }
            finally
            {
                hx.Close();
            }
        }

        [Fact]
        public void BetWithoutLoginPushesViewError()
        {
            var hx = Open();
            try
            {
                // Betting with no session raises EventPushViewError with 1 instead of a success.
                Assert.Equal(1, Events.Next<int>(h => hx.EventPushViewError += h, Bet(hx, 140)));
            }
            finally
            {
                hx.Close();
            }
        }
    }
}
