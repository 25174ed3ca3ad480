/*
 * Handles the 直选单式 play in its front-two, front-three, back-two and back-three forms for three
 * lottery kinds. IsMatching finds the form in the name and sets MethodId and the web name for it.
 * AnalysisPlan takes the betting numbers through the parser's out parameter and reads start, end
 * and wait count from the match groups. GetMoney counts the space-separated numbers as bets.
 * GetBetting formats them with GetZXDS, and isNewPlan hands the parsed timing values to
 * velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    class velbeliaPlayZXDS : IplayClassify
    {
        private string _waitCount = "";
        /// <summary>
        /// Written by IsMatching but never read in this class.
        /// </summary>
        private string _playName;
        private string _WebName = "";

        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        public string MethodId { get; private set; } = "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // Receives the betting numbers from the parser's out parameter, which is why the wait
            // count sits in group 3 rather than group 4 here.
            string PlanBettingNumTemp = "";
            var matchPlan = PlanAnalysis.FindPlayPlanZXQED(subPlans[CurrentPlan], out PlanBettingNumTemp);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = PlanBettingNumTemp;
            // Group 3 is the wait count because the betting numbers come through the out parameter
            // rather than a group.
            _waitCount = matchPlan.Groups[3].Value;
        }

        public string GetBetting()
        {
            return Betting.GetZXDS(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // RemoveEmptyEntries makes repeated spaces harmless: "12 34  56" gives 3 bets, and an
            // empty value gives 0.
            return PlanBettingNum.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Count() * UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return _WebName;
        }

        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            switch (localLottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.新腾讯分分彩:
                    break;

                default:
                    return false;
            }
            _playName = str;
            // The search phrases leave out 直选, while the web names set below include it.
            bool f1 = Regex.IsMatch(str, @"前二单式");
            bool f2 = Regex.IsMatch(str, @"前三单式");
            bool f3 = Regex.IsMatch(str, @"后二单式");
            bool f4 = Regex.IsMatch(str, @"后三单式");
            // The checks run in the order 前二, 前三, 后二, 后三, and the first match decides MethodId.
            if (f1)
            {
                this.MethodId = "11";
                this._WebName = "前二直选单式";
                return true;
            }
            if (f2)
            {
                this.MethodId = "18";
                this._WebName = "前三直选单式";
                return true;
            }
            if (f3)
            {
                this.MethodId = "13";
                this._WebName = "后二直选单式";
                return true;
            }
            if (f4)
            {
                this.MethodId = "3";
                this._WebName = "后三直选单式";
                return true;
            }
            // An unrecognised name returns false and keeps any values set by an earlier match.
            return false;
        }

        public bool isNewPlan(double Num,string lotteryId)
        {
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }
    }
}
