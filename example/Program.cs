/*
 * A console walk-through of one betting round against a site. It checks the nine arguments, wires
 * Access events, logs in (with one captcha retry), parses a plan file with a play classifier and
 * places the bet. It then waits in turn for bet confirmation, a draw and the bet record. The event
 * handlers run apart from Main and hand progress back through three ManualResetEventSlim gates and
 * the captured key.
 */
using System;
using System.Configuration;
using System.IO;
using System.Threading;
using BettingBll;
using PlayClassifies;

namespace Example
{
    /// <summary>
    /// Does the caller's part, the way the betting program's window drives the library: log in, read
    /// a plan, bet it, wait for the draw, read the bet record.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // All nine arguments are positional, in the order the usage line shows; any other
            // count exits with 1.
            if (args.Length != 9)
            {
                Console.WriteLine("Example.exe <site jx|fh|al|hx> <user> <password> <lottery> <play name> <plan file> <section> <unit price> <multiple>");
                return 1;
            }
            // Enum.Parse throws on a name outside the enum, so a wrong site or lottery name ends
            // the program. args[0] is also the appSettings key used for the base URL below.
            var site = (PlayWebEnum)Enum.Parse(typeof(PlayWebEnum), args[0]);
            var lottery = (LocalLotteryEnum)Enum.Parse(typeof(LocalLotteryEnum), args[3]);
            var played = new ManualResetEventSlim();
            var drawn = new ManualResetEventSlim();
            var recorded = new ManualResetEventSlim();
            // The key is set by EventPlaySuccess from its first value and later passed to
            // BettingLogInf to ask for that bet's record.
            string key = null;

            // The handlers are attached before any call on access, so events raised by the calls
            // below reach them.
            var access = Access.GetAccess(site);
            access.EventMoney += m => Console.WriteLine("money: " + m);
            access.EventVersionUpdata += u => Console.WriteLine("new version: " + u);
            access.EventCustomerSerQQ += q => Console.WriteLine("customer service QQ: " + q);
            access.EventPushViewError += e => Console.WriteLine("view error: " + e);
            access.EventPlaySuccess += (a, b) => { Console.WriteLine("bet placed: " + a + " " + b); key = a; played.Set(); };
            access.eventLotteryFanOut += d => { Console.WriteLine("draw: lottery " + d.LotteryID + " issue " + d.IssueNo + " numbers " + d.CurrentLotteryNum); drawn.Set(); };
            access.EventBettingInfReturn += r =>
            {
                Console.WriteLine("bet record: issue " + r.QH + " numbers " + r.TZHM + " count " + r.TZSL + " draw " + r.KJHM + " won " + r.ZJJE + " profit " + r.YK);
                recorded.Set();
            };

            // The URL must be set before the version, customer-service and login calls that
            // follow.
            access.ChangeUrl(ConfigurationManager.AppSettings[args[0]]);
            access.VersionUpdate();
            access.CustomerSerVerQQ();

            object image;
            var login = access.Login(args[1], args[2], "", out image);
            // The retry happens only when the first login failed and image came back as a
            // non-empty string. A failure with no captcha, or a non-string image, goes straight to
            // exit.
            if (!login && !string.IsNullOrEmpty(image as string))
            {
                Console.WriteLine("captcha image: " + image);
                Console.Write("captcha code: ");
                login = access.Login(args[1], args[2], Console.ReadLine(), out image);
            }
            Console.WriteLine("login: " + login);
            if (!login)
            {
                access.Close();
                return 1;
            }
            access.BalanceInfo();

            // Null means no classifier exists for this play name, site and lottery, so there is
            // nothing to bet and the program logs out with 1.
            var classify = PlayClassifyControl.GetClassify(site, args[4], lottery);
            if (classify == null)
            {
                Console.WriteLine("no classifier for " + args[4] + " on " + site + " " + lottery);
                access.Close();
                return 1;
            }
            classify.AnalysisPlan(File.ReadAllText(args[5]), args[6]);
            // The plan waits for the issue it names (等开): it is new once that issue is drawn, and bets the next.
            var issue = double.Parse(string.IsNullOrEmpty(classify.WaitCount) ? classify.StarNum : classify.WaitCount);
            Console.WriteLine("plan: numbers " + classify.PlanBettingNum + " issues " + classify.StarNum + "-" + classify.EndNum
                + ", new for issue " + issue + ": " + classify.isNewPlan(issue));

            BettingBll.Model.BettingInfo info;
            // args[7] is parsed as the unit price, while the multiple is passed on as the raw
            // string args[8].
            access.TouZhu(classify, lottery, issue, double.Parse(args[7]), args[8], out info);
            Console.WriteLine("betting info: play " + info.WF + " numbers " + info.GMHM + " count " + info.ZS + " money " + info.TZJE);

            // Each wait has its own timeout: 30 s for the bet, 10 min for a draw and 60 s for the
            // record. A timeout skips the later steps, but the program still closes and returns 0.
            if (played.Wait(TimeSpan.FromSeconds(30)))
            {
                Console.WriteLine("waiting for the draw of issue " + (issue + 1) + "...");
                if (drawn.Wait(TimeSpan.FromMinutes(10)))
                {
                    access.BettingLogInf(key);
                    recorded.Wait(TimeSpan.FromSeconds(60));
                }
            }
            access.Close();
            return 0;
        }
    }
}
