/*
 * Drives the velbelia site through UserApi: captcha, login, balance, draw history, the live draw
 * tracker kept in LotteryPlay, bets and bet history. Site messages go to a TestMsgBox, which
 * records them instead of showing boxes. Playing logs in, sets LotteryId and starts live draws,
 * and returns once the first EventNewPlayTZJL arrives. Tests then open draws through Stubs, wait
 * on the events, and end live play with LotteryPlay.Dis.
 */
using System.IO;
using System.Linq;
using System.Threading;
using WebAccess;
using WebAccess.Api;
using Xunit;

namespace Tests
{
    /// <summary>The velbelia site through WebAccess.Api.UserApi and its LotteryPlay.</summary>
    public class VelbeliaTests
    {
        /// <summary>
        /// The local URL comes from the app config; the constructor's last argument is passed as it
        /// stands.
        /// </summary>
        static UserApi Api(TestMsgBox msg) => new UserApi("http://localhost:5080/velbelia", msg, System.Configuration.ConfigurationManager.AppSettings["LocalUrl"], "601");

        static UserApi LoggedIn(string user, TestMsgBox msg)
        {
            var api = Api(msg);
            Assert.True(api.Login(user, "vbpass", ""));
            return api;
        }

        /// <summary>
        /// Polls the recorded messages for up to 20 s and is true once one of them contains the
        /// text.
        /// </summary>
        static bool Shown(TestMsgBox msg, string text) => SpinWait.SpinUntil(() => { lock (msg.Shown) return msg.Shown.Any(m => m.Contains(text)); }, 20000);

        /// <summary>Logs in, sets the lottery and starts the live draws; returns once the first read is done.</summary>
        static UserApi Playing(string user, string lottery, TestMsgBox msg)
        {
            var api = LoggedIn(user, msg);
            // LotteryId is set before StarLotteryPlay, so the first read is for this lottery.
            api.LotteryId = lottery;
            Events.Next<int>(h => api.EventNewPlayTZJL += () => h(0), api.StarLotteryPlay);
            return api;
        }

        [Fact]
        public void CaptchaImageAndItsCode()
        {
            var msg = new TestMsgBox();
            var api = Api(msg);
            // Valid_code asks for this user's image; the code checked later comes from
            // Stubs.Captcha.
            using (var img = Events.Next<Stream>(h => api.EventValid_code += h, () => api.Valid_code("vbcode")))
                Assert.Equal(0x89, img.ReadByte());
            // "0" is a wrong answer, so the login fails and the site's message reaches the sink.
            Assert.False(api.Login("vbcode", "vbpass", "0"));
            Assert.True(Shown(msg, "验证码错误"));
            Assert.True(api.Login("vbcode", "vbpass", Stubs.Captcha("velbelia")));
        }

        [Fact]
        public void LoginKeepsUserIdAndRefusalShowsSiteMessage()
        {
            var msg = new TestMsgBox();
            var api = Api(msg);
            Assert.False(api.Login("vbuser", "wrong", ""));
            Assert.True(Shown(msg, "用户名或密码错误"));
            // After a refusal the same UserApi can still log in, and it keeps the user id the site
            // returned.
            Assert.True(api.Login("vbuser", "vbpass", ""));
            Assert.Equal("10001", api.UserId);
        }

        [Fact]
        public void Balance()
        {
            var api = LoggedIn("vbuser", new TestMsgBox());
            Assert.Equal("1000", Events.Next<string>(h => api.EventMoney += h, api.RemainingMoney));
        }

        [Fact]
        public void HistoryHoldsOpenedDraw()
        {
            var api = LoggedIn("vbuser", new TestMsgBox());
            // The history is read after the draw, so the opened issue must be in it.
            Stubs.Draw("velbelia", "61", "61001", "1,2,3,4,5");
            var history = Events.Next<NewPlay>(h => api.EventHistoryPlay += h, () => api.HistoryPlay("10"));
            Assert.Contains(history.detail.LIST, p => p.CP_ID == "61" && p.CP_QS == "61001" && p.ZJHM == "1,2,3,4,5");
        }

        [Fact]
        public void LiveDrawRaisedForOpenedDrawAndLotteryChangeReloads()
        {
            // Lottery 62 starts at issue 62000 with 62001 next.
            var api = Playing("vbuser", "62", new TestMsgBox());
            var play = api.LotteryPlay;
            Assert.Equal("62000", play.NowPlayPhase);
            Assert.Equal("62001", play.NextPlayNum);
            var tzjl = new ManualResetEventSlim();
            // A second subscriber checks that the draw also brings a new EventNewPlayTZJL.
            api.EventNewPlayTZJL += tzjl.Set;

            // Waits up to 60 s for the tracker to see the draw; afterwards the drawn issue is
            // current and its successor is next.
            Events.Next<int>(h => api.EventNewPlay += () => h(0), () => Stubs.Draw("velbelia", "62", "62001", "3,1,4,1,5"), 60);
            Assert.Equal("62001", play.NowPlayPhase);
            Assert.Equal("3,1,4,1,5", play.NowPlayNum);
            Assert.Equal("62002", play.NextPlayNum);
            Assert.True(tzjl.Wait(20000));

            // Setting LotteryId reloads the same LotteryPlay object at once, as the asserts that
            // follow straight away show.
            api.LotteryId = "63";
            Assert.Equal("63000", play.NowPlayPhase);
            Assert.Equal("63001", play.NextPlayNum);
            play.Dis();
        }

        /// <summary>A next issue that is not the drawn one plus one (a new day), and sales closed then opened again.</summary>
        [Fact]
        public void LiveDrawAfterAnIssueJumpAndAfterSalesReopen()
        {
            var jump = Playing("vbuser", "66", new TestMsgBox());
            var closed = Playing("vbuser", "67", new TestMsgBox());
            Stubs.Post("/admin/velbelia/close/67", "");

            // The draw names 66101 as next, so NextPlayNum must follow the site rather than the
            // drawn issue plus one.
            Events.Next<int>(h => jump.EventNewPlay += () => h(0), () => Stubs.Post("/admin/draw", "{\"site\":\"velbelia\",\"lottery\":\"66\",\"issue\":\"66001\",\"numbers\":\"1,2,3,4,5\",\"next\":\"66101\"}"), 60);
            Assert.Equal(("66001", "66101"), (jump.LotteryPlay.NowPlayPhase, jump.LotteryPlay.NextPlayNum));

            // Closed sales on 67 must show as StopPlay within 60 s; the draw after that brings the
            // tracker back to 67001 with 67002 next.
            Assert.True(SpinWait.SpinUntil(() => closed.LotteryPlay.StopPlay, 60000));
            Events.Next<int>(h => closed.EventNewPlay += () => h(0), () => Stubs.Draw("velbelia", "67", "67001", "5,4,3,2,1"), 60);
            Assert.Equal(("67001", "67002"), (closed.LotteryPlay.NowPlayPhase, closed.LotteryPlay.NextPlayNum));
            jump.LotteryPlay.Dis();
            closed.LotteryPlay.Dis();
        }

        [Fact]
        public void BetPlacedForNextIssueAndRefusalShowsRemark()
        {
            var msg = new TestMsgBox();
            var api = Playing("vbbet", "64", msg);
            // The order id comes from EventBettingOrder, and the stored order shows the bet went
            // on issue 64001.
            var id = Events.Next<string>(h => api.EventBettingOrder += h, () => api.TouZhu("1", "1,2,3", "2", 3, "1", "0"));
            Assert.Contains("\"id\":\"" + id + "\",\"user\":\"vbbet\",\"lottery\":\"64\",\"issue\":\"64001\"", Stubs.Get("/admin/orders/velbelia"));

            // This bet is refused with 余额不足, and the site's remark reaches the message sink.
            api.TouZhu("1", "4,5,6", "100", 3, "1", "0");
            Assert.True(Shown(msg, "余额不足"));
            api.LotteryPlay.Dis();
        }

        [Fact]
        public void BetHistoryShowsBetsAndTheirResults()
        {
            var api = Playing("vbhist", "65", new TestMsgBox());
            // Betting raises EventTouZhuLiShi with the history, which is expected to hold only
            // this bet, with state 3 before the draw.
            var bet = Events.Next<TouZhuLiShi>(h => api.EventTouZhuLiShi += h, () => api.TouZhu("2", "7,8,9", "3", 3, "1", "0")).LIST.Single();
            Assert.Equal(new[] { "65001", "7,8,9", "3", "3" }, new[] { bet.QH, bet.TZHM, bet.TZJE, bet.CP_ZT });

            Stubs.Draw("velbelia", "65", "65001", "7,8,9,0,1", 29.4m);
            bet = Events.Next<TouZhuLiShi>(h => api.EventTouZhuLiShi += h, () => api.TouZhuLiShi(false)).LIST.Single();
            // After the draw the state is 1 and YK is the win less the stake: 29.4 − 3 = 26.4.
            Assert.Equal(new[] { "1", "7,8,9,0,1", "29.4", "26.4" }, new[] { bet.CP_ZT, bet.ZJHM, bet.ZJJE, bet.YK });
            api.LotteryPlay.Dis();
        }
    }
}
