/*
 * Classifies a plan that bets big/small or odd/even on one digit position. AnalysisPlan fills the
 * start issue, end issue, bet text and wait count from one named sub-plan, and GetBetting,
 * GetMoney and isNewPlan then read those values, so AnalysisPlan must run first. IsMatching
 * returns false for every input.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    partial class velbeliaPlayX位大小or单双 : IplayClassify
    {
        private string _waitCount = "";

        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        public string MethodId => "9";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // A CurrentPlan that is not a key in subPlans makes the dictionary indexer throw.
            var matchPlan = PlanAnalysis.FindPlayPlanX位大小单双(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // PlayName is never set in this class, so a caller must assign it before this call.
            var group = Regex.Match(PlayName, "([个十百千万])位");
            // Only the exact text 大 or 小 goes to the big/small builder; any other text, such as 单,
            // goes to the odd/even builder.
            if (PlanBettingNum == "大" || PlanBettingNum == "小")
                return Betting.GetDWDDX(PlanBettingNum, group.Groups[1].ToString());
            return Betting.GetDWDDS(PlanBettingNum, group.Groups[1].ToString());
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // The factor is fixed at 5; for example, unit 2 and multiple 3 give 30.
            return 5 * UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return "定位胆";
        }

        public bool IsMatching(string str, LocalLotteryEnum lottery)
        {
            return false;
        }

        /// <summary>
        /// StarNum and EndNum are declared in another part of this partial class; all three values
        /// must be numeric.
        /// </summary>
        public bool isNewPlan(double Num,string lotteryId)
        {
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }
    }
}
