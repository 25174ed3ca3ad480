/*
 * Handles the 直选复式 play in its front-two, front-three, back-two and back-three forms for three
 * lottery kinds. IsMatching picks the form from the name and fixes MethodId and the web name for
 * it. AnalysisPlan gets the per-position digit groups through the parser's out parameter and reads
 * start, end and wait count from the match groups. GetMoney multiplies together the sizes of those
 * groups. GetBetting passes them to GetZXFS, and isNewPlan delegates to velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    class velbeliaPlayZXFS : IplayClassify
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
            string PlanBettingNumTemp = "";
            // Throws KeyNotFoundException when CurrentPlan is not among the keys from resolving.
            // The betting digits arrive through the out parameter.
            var matchPlan = PlanAnalysis.FindPlayPlanZXQEF(subPlans[CurrentPlan], out PlanBettingNumTemp);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = PlanBettingNumTemp;
            // The wait count is group 3 because the betting digits are not taken from a group.
            _waitCount = matchPlan.Groups[3].Value;
        }

        public string GetBetting()
        {
            return Betting.GetZXFS(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Starts from the cost of one bet and is scaled by each position's digit count below.
            var money = UnitPrice * Multiple;
            PlanBettingNum.Split(',').ToList().ForEach(i =>
            {
                // Multiplies by the number of characters in each comma-separated position:
                // "12,345" at unit 2 gives 2 × 2 × 3 = 12. An empty position makes the total 0.
                money *= i.Count();
            });
            return money;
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
            bool f1 = Regex.IsMatch(str, @"前二复式");
            bool f2 = Regex.IsMatch(str, @"前三复式");
            bool f3 = Regex.IsMatch(str, @"后二复式");
            bool f4 = Regex.IsMatch(str, @"后三复式");
            // The checks run in the order 前二, 前三, 后二, 后三, and the first match sets MethodId.
            if (f1)
            {
                this.MethodId = "10";
                this._WebName = "前二直选复式";
                return true;
            }
            if (f2)
            {
                this.MethodId = "17";
                this._WebName = "前三直选复式";
                return true;
            }
            if (f3)
            {
                this.MethodId = "12";
                this._WebName = "后二直选复式";
                return true;
            }
            if (f4)
            {
                this.MethodId = "2";
                this._WebName = "后三直选复式";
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
