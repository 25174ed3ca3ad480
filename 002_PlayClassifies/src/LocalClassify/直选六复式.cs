/*
 * Recognizes the front, middle and back 组六复式 play names for three lotteries and reads one entry of
 * a plan text into start, end, bet-number and wait fields. IsMatching filters by lottery and
 * records PlayName, and AnalysisPlan fills the fields. isNewPlan passes StarNum, WaitCount and
 * IsPhase3 to Tools.IsEqual, so AnalysisPlan must run first.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.LocalClassify
{
    class 直选六复式 : IClassify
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
            // IsPhase3 chooses between two entry layouts; the other layout carries no end period
            // or wait count.
            this.IsPhase3 = PlanAnalysis.Is3期(plan);

            if (this.IsPhase3)
            {
                // The lookup throws KeyNotFoundException when the parsed plan has no entry under
                // CurrentPlan. Groups 1 to 4 go to StarNum, EndNum, PlanBettingNum and WaitCount.
                var m = PlanAnalysis.FindPlayPlanZX6FS(dict[CurrentPlan]);
                this.StarNum = m.Groups[1].Value;
                this.EndNum = m.Groups[2].Value;
                this.PlanBettingNum = m.Groups[3].Value;
                this.WaitCount = m.Groups[4].Value;
            }
            else
            {
                // Only StarNum and PlanBettingNum change here, so EndNum and WaitCount keep their
                // earlier values, or null.
                var m = PlanAnalysis.FindPlayPlanZX6FS一期(dict[CurrentPlan]);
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
            // Each test looks for the text anywhere in the name, so extra text around it does not
            // stop a match.
            var front = Regex.IsMatch(str, "前三组六复式");
            var middle = Regex.IsMatch(str, "中三组六复式");
            var back = Regex.IsMatch(str, "后三组六复式");
            if (front) return true;
            if (middle) return true;
            if (back) return true;
            return false;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, this.StarNum,this.WaitCount,IsPhase3);
        }
    }
}
