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
    /// <summary>The FH site through FhAccess: login, balance, bet, bet record and the draw push.</summary>
    // The fh classifiers are single shared objects, so the classes using them don't run side by side.
    [Collection("fh classifiers")]
    public class FhTests
    {
        static IAccess Fh() => Sites.Open(PlayWebEnum.fh);

        static IAccess LoggedIn(string user)
        {
            var fh = Fh();
            // A refused login fails the test at once, so the later steps never run logged out.
            Assert.True(fh.Login(user, "fhpass", "", out _));
            return fh;
        }

        /// <summary>Bets the plan after draw <paramref name="issueNo"/>; returns the issue of EventPlaySuccess.</summary>
        static string Bet(IAccess fh, double issueNo, out BettingInfo info) => Sites.Bet(fh, PlayWebEnum.fh, issueNo, out info);

        [Fact]
        public void LoginRightPasswordOnly()
        {
            // Watch starts before the logins so that the box shown by the refused login is caught
            // for the check below.
            MsgBoxes.Watch();
            var fh = Fh();
            try
            {
                // The same object logs in twice: first with the right password, then with a wrong
                // one, which must be refused.
                Assert.True(fh.Login("fhuser", "fhpass", "", out _));
                Assert.False(fh.Login("fhuser", "wrong", "", out _));
                Assert.True(MsgBoxes.Shown("用户名或密码错误"));
            }
            finally
            {
                fh.Close();
            }
        }

        [Fact]
        public void Balance()
        {
            var fh = LoggedIn("fhuser");
            try
            {
                Assert.Equal(1000m, decimal.Parse(Events.Next<string>(h => fh.EventMoney += h, fh.BalanceInfo)));
            }
            finally
            {
                fh.Close();
            }
        }

        [Fact]
        public void BetPlacedForTheNextIssue()
        {
            var fh = LoggedIn("fhbet");
            try
            {
                // Draw 20100 is opened before the bet, which is then placed on the issue after it,
                // 20101.
                Stubs.Draw("fh", "cqssc", "20100", "1,2,3,4,5");
                Assert.Equal("20101", Bet(fh, 20100, out var info));
                Assert.Equal(new[] { "万位五码", "13579", "5", "10" }, new[] { info.WF, info.GMHM, info.ZS, info.TZJE });

                var orders = JArray.Parse(Stubs.Get("/admin/orders/fh")).Where(o => (string)o["user"] == "fhbet").ToList();
                Assert.Equal(new[] { "BN5@1", "BN5@3", "BN5@5", "BN5@7", "BN5@9" }, orders.Select(o => (string)o["play"]));
                Assert.All(orders, o => Assert.Equal(("cqssc", "20101", 2m), ((string)o["lottery"], (string)o["issue"], (decimal)o["money"])));
                Assert.Equal(990m, decimal.Parse(Events.Next<string>(h => fh.EventMoney += h, fh.BalanceInfo)));
            }
            finally
            {
                fh.Close();
            }
        }

        [Fact]
        public void BetRecordAfterTheDraw()
        {
            var fh = LoggedIn("fhlog");
            try
            {
                Stubs.Draw("fh", "cqssc", "20200", "1,2,3,4,5");
                Assert.Equal("20201", Bet(fh, 20200, out _));
                // 19.6 is the won figure this draw settles the bet with. 19.6 won less 10 staked
                // is the profit of 9.6 checked below, compared as doubles to six decimal places.
                Stubs.Draw("fh", "cqssc", "20201", "1,2,3,4,5", 19.6m);

                var log = Events.Next<BettingLogInf>(h => fh.EventBettingInfReturn += h, () => fh.BettingLogInf("20201"));
                Assert.Equal(9.6, double.Parse(log.YK), 6);
                Assert.Equal(9.8, double.Parse(log.ZJJE), 6);
            }
            finally
            {
                fh.Close();
            }
        }

        [Fact]
        public void DrawPushedUntilClose()
        {
            var fh = Fh();
            try
            {
                // The site greets with a time_msg on connect: the first value raised must be the draw.
                var draw = Events.Next<LotteryFanOutData>(h => fh.eventLotteryFanOut += h, () =>
                {
                    Assert.True(fh.Login("fhuser", "fhpass", "", out _));
                    // The pause gives the push channel, started by the login, time to connect
                    // before the draw is opened.
                    Thread.Sleep(1500);
                    Stubs.Draw("fh", "cqssc", "20300", "3,1,4,1,5");
                });
                Assert.Equal(("cqssc", "20300", "3,1,4,1,5"), (draw.LotteryID, draw.IssueNo, draw.CurrentLotteryNum));

                // After Close, opening 20301 must raise nothing on eventLotteryFanOut; the finally
                // block then closes the object a second time.
                fh.Close();
                Assert.True(Events.None<LotteryFanOutData>(h => fh.eventLotteryFanOut += h, () => Stubs.Draw("fh", "cqssc", "20301", "2,7,1,8,2")));
            }
            finally
            {
                fh.Close();
            }
        }
    }
}
