using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using BettingBll;
using BettingBll.Model;
using Newtonsoft.Json.Linq;
using PlayClassifies;
using WebAccess.Model;
using Xunit;

namespace Tests
{
    /// <summary>The Al site through AlAccess: login, balance, bet, bet record and the draw push channel.</summary>
    public class AlTests
    {
        /// <summary>Logs <paramref name="user"/> in; <paramref name="money"/> is what the login raised through EventMoney.</summary>
        static IAccess Login(string user, out string money)
        {
            var al = Sites.Open(PlayWebEnum.al);
            object image;
            // The login runs inside the wait, so money is the balance string that the login itself
            // raised; the image it returns is not used.
            money = Events.Next<string>(h => al.EventMoney += h, () => Assert.True(al.Login(user, "alpass", "", out image)));
            return al;
        }

        /// <summary>Bets the plan after <paramref name="issue"/>; returns the round it went on.</summary>
        static string Bet(IAccess al, int issue, out BettingInfo info) => Sites.Bet(al, PlayWebEnum.al, issue, out info);

        /// <summary>Opens draws of lottery 2 from <paramref name="issue"/> on, one every 2 s, until one reaches eventLotteryFanOut.</summary>
        static LotteryFanOutData NextDraw(IAccess al, int issue, int seconds)
        {
            // Every draw raised goes into the queue, so a draw that arrives while the loop is
            // opening the next issue is still picked up by the next TryTake.
            var got = new BlockingCollection<LotteryFanOutData>();
            al.eventLotteryFanOut += got.Add;
            // Each pass opens one issue and waits up to 2 s for a draw. With issue 9000 and 20 s,
            // at most about ten issues, 9000 to 9009, go out before the timeout. Draws keep being
            // opened until one is delivered, so draws that go out before the push channel delivers
            // do not stall the test.
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; issue++)
            {
                Stubs.Draw("al", "2", issue.ToString(), "1,2,3,4,5");
                if (got.TryTake(out var draw, 2000))
                    return draw;
            }
            throw new TimeoutException("no draw in " + seconds + " s");
        }

        [Fact]
        public void LoginGivesMoneyAndStartsDrawPush()
        {
            var al = Login("aluser", out var money);
            try
            {
                Assert.Equal("1000", money);
                var draw = NextDraw(al, 9000, 20);
                Assert.Equal("2", draw.LotteryID);
                // This is StartsWith rather than equality because the loop may have opened any of
                // 9000 to 9009 before the first one was delivered.
                Assert.StartsWith("900", draw.IssueNo);
                Assert.Equal("1,2,3,4,5", draw.CurrentLotteryNum);
            }
            finally
            {
                al.Close();
            }
        }

        [Fact]
        public void WrongPasswordRefused()
        {
            MsgBoxes.Watch();
            var al = Sites.Open(PlayWebEnum.al);
            try
            {
                object image;
                // Watch runs before this login so that the message box the refused login shows is
                // caught by the check below.
                Assert.False(al.Login("aluser", "wrong", "", out image));
                Assert.True(MsgBoxes.Shown("用户名或密码错误！"));
                // A site that can't be reached refuses too.
                al.ChangeUrl("http://localhost:1/");
                Assert.False(al.Login("aluser", "alpass", "", out image));
            }
            finally
            {
                al.Close();
            }
        }

        [Fact]
        public void BalanceInfoRaisesUserBalance()
        {
            var al = Login("aluser", out _);
            try
            {
                // BalanceInfo runs inside the wait, so the amount comes from the EventMoney raise
                // that it causes, not from the login's.
                Assert.Equal("1000", Events.Next<string>(h => al.EventMoney += h, al.BalanceInfo));
            }
            finally
            {
                al.Close();
            }
        }

        [Fact]
        public void BetRecordsEachPlayKeyAndTakesTheStake()
        {
            var al = Login("albet", out var money);
            try
            {
                // The plan goes on the round after 7000, which is 7001. It picks 1, 3, 5, 7 and 9
                // for the ten-thousands place: 5 numbers at a total stake of 10.
                Assert.Equal("7001", Bet(al, 7000, out var info));
                Assert.Equal(new[] { "万位五码", "13579", "5", "10" }, new[] { info.WF, info.GMHM, info.ZS, info.TZJE });
                var orders = JArray.Parse(Stubs.Get("/admin/orders/al")).Where(o => (string)o["issue"] == "7001").ToList();
                Assert.All(orders, o => Assert.Equal(new[] { "albet", "2", "2" }, new[] { (string)o["user"], (string)o["lottery"], (string)o["money"] }));
                Assert.Equal(new[] { "4:ip_1004_1", "4:ip_1004_3", "4:ip_1004_5", "4:ip_1004_7", "4:ip_1004_9" }, orders.Select(o => (string)o["play"]));
                Assert.Equal((decimal.Parse(money) - 10).ToString(), Events.Next<string>(h => al.EventMoney += h, al.BalanceInfo));
            }
            finally
            {
                al.Close();
            }
        }

        [Fact]
        public void BetRecordAfterDrawGivesProfitAndWinningFigure()
        {
            var al = Login("albet", out _);
            try
            {
                var round = Bet(al, 7100, out _);
                // The trailing 0 and 19 are the won figures the draw settles the round's orders
                // with. 19 won against 10 staked is the profit of 9 checked below.
                Stubs.Draw("al", "2", round, "3,0,0,0,0", 0, 19);
                var record = Events.Next<BettingLogInf>(h => al.EventBettingInfReturn += h, () => al.BettingLogInf(round));
                Assert.Equal(new[] { "7101", "9", "9.5" }, new[] { record.QH, record.YK, record.ZJJE });
            }
            finally
            {
                al.Close();
            }
        }

        /// <summary>The site lists an order once it is settled; a record asked for before is asked again 8 s later.</summary>
        [Fact]
        public void BetRecordAskedBeforeTheOrdersAreListedIsRetried()
        {
            var al = Login("alnew", out _);
            try
            {
                var round = Bet(al, 7200, out _);
                // The record is asked for while the orders are still unsettled, and the draw
                // follows 2 s later. The wait allows up to 30 s, so the retry 8 s after the first
                // request can still deliver the record.
                var record = Events.Next<BettingLogInf>(h => al.EventBettingInfReturn += h, () =>
                {
                    al.BettingLogInf(round);
                    Thread.Sleep(2000);
                    Stubs.Draw("al", "2", round, "0,0,0,0,0");
                }, 30);
                // No won figures were given, so every order of the round settles at 0 and the
                // profit is the whole stake lost: -10.
                Assert.Equal(new[] { "7201", "-10", "0" }, new[] { record.QH, record.YK, record.ZJJE });
            }
            finally
            {
                al.Close();
            }
        }

        /// <summary>Takes about 100 s: the watchdog restarts the channel after that long without a message.</summary>
        [Fact]
        public void DrawPushReconnectsAfterTheChannelDrops()
        {
            var al = Login("aluser", out _);
            try
            {
                NextDraw(al, 9100, 20);
                // This aborts every socket of the al channel with no closing handshake, so the
                // client learns of the loss only through its own silence watchdog.
                Stubs.Post("/admin/drop/al", "");
                // Issues from 9200 go out one per 2 s wait. Those opened before the channel is
                // back are never pushed, so the first draw received must not be 9200. The 180 s
                // limit leaves room for the roughly 100 s the watchdog waits.
                var draw = NextDraw(al, 9200, 180);
                Assert.NotEqual("9200", draw.IssueNo);
            }
            finally
            {
                al.Close();
            }
        }
    }
}
