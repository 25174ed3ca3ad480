/*
 * Handles the 组六复式 play in front, middle and back three-digit forms for three lottery kinds.
 * IsMatching finds which form the name holds and sets MethodId and the web name to match it.
 * AnalysisPlan reads start, end, the chosen digits and the wait count from the selected sub-plan.
 * GetMoney counts one bet per set of three different digits. GetBetting formats the digits through
 * GetZXFS, and isNewPlan passes the parsed timing values to velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    class velbeliaPlayZX6FS : IplayClassify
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
            // Throws KeyNotFoundException when CurrentPlan is not among the keys that resolving
            // produced.
            var matchPlan = PlanAnalysis.FindPlayPlanZX6FS(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            return Betting.GetZXFS(PlanBettingNum);
        }

        /// <summary>
        /// The integer product is taken before dividing, and the product of three consecutive
        /// integers is always divisible by 6, so nothing is lost. One, two or zero characters give
        /// 0.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // One bet per three different digits chosen: "12345" gives 5 × 4 × 3 / 6 = 10 bets.
            return PlanBettingNum.Length * (PlanBettingNum.Length - 1) * (PlanBettingNum.Length - 2) / 6 * UnitPrice * Multiple;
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
            // All three tests run, but the checks below take 前, then 中, then 后, so a name
            // containing several phrases gets the first one.
            bool f1 = Regex.IsMatch(str, @"前三组六复式");
            bool f2 = Regex.IsMatch(str, @"中三组六复式");
            bool f3 = Regex.IsMatch(str, @"后三组六复式");
            if (f1)
            {
                // Each form gets its own fixed MethodId and web name, and this class sends no
                // other values.
                this.MethodId = "22";
                this._WebName = "前三组六复式";
                return true;
            }
            if (f2)
            {
                this.MethodId = "131406";
                this._WebName = "中三组六复式";
                return true;
            }
            if (f3)
            {
                this.MethodId = "6";
                this._WebName = "后三组六复式";
                return true;
            }
            // An unrecognised name leaves MethodId and the web name from any earlier match.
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
