/*
 * Recognizes front and back two- and three-digit 单式 play names for three lotteries and reads one
 * plan entry into start, end, bet-number and wait fields. IsMatching filters by lottery and
 * records PlayName, and AnalysisPlan fills the fields. isNewPlan passes StarNum, WaitCount and
 * IsPhase3 to Tools.IsEqual, so AnalysisPlan must run before it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.LocalClassify
{
    class 直选单式 : IClassify
    {
        public string PlayName { get; private set; }
        public string StarNum { get; private set; }
        public string EndNum { get; private set; }
        public string WaitCount { get; private set; }
        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var dict = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, dict);
            string fx;
            // IsPhase3 picks between the layout with start, end and wait fields and the shorter
            // one-period layout.
            this.IsPhase3 = PlanAnalysis.Is3期(plan);

            if (this.IsPhase3)
            {
                // In this layout the bet numbers come back through fx rather than a group. Groups
                // 1 to 3 give StarNum, EndNum and WaitCount.
                var m = PlanAnalysis.FindPlayPlanZXQED(dict[CurrentPlan], out fx);
                this.StarNum = m.Groups[1].Value;
                this.EndNum = m.Groups[2].Value;
                this.PlanBettingNum = fx;
                this.WaitCount = m.Groups[3].Value;
            }
            else
            {
                // fx is filled here too, but PlanBettingNum is taken from group 2. EndNum and
                // WaitCount are not touched.
                var m = PlanAnalysis.FindPlayPlanZXQED一期(dict[CurrentPlan], out fx);
                this.StarNum = m.Groups[1].Value;
                this.PlanBettingNum = m.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            switch (localLotteryEnum)
            {
                case LocalLotteryEnum.重庆时时彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.新腾讯分分彩:
                    break;
                default:
                    return false;
            }
            this.PlayName = str;

            // Any of the four texts found anywhere in the name is enough to accept it.
            bool qian2 = Regex.IsMatch(str, "前二单式");
            bool qian3 = Regex.IsMatch(str, "前三单式");
            bool hou2 = Regex.IsMatch(str, "后二单式");
            bool hou3 = Regex.IsMatch(str, "后三单式");
            if (qian2) return true;
            if (qian3) return true;
            if (hou2) return true;
            if (hou3) return true;
            return false;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, this.StarNum, this.WaitCount, IsPhase3);
        }
    }
}
