/*
 * Recognizes the back-three 组三复式 play name for three lotteries and reads one entry of a plan text
 * into start, end, bet-number and wait fields. IsMatching filters by lottery and records PlayName,
 * and AnalysisPlan fills the fields. isNewPlan passes StarNum, WaitCount and IsPhase3 to
 * Tools.IsEqual, so AnalysisPlan has to run before isNewPlan.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.LocalClassify
{
    class 直选三复式 : IClassify
    {
        public string PlayName { get; private set; }
        public string StarNum { get; private set; }
        public string EndNum { get; private set; }
        public string PlanBettingNum { get; private set; }
        public string WaitCount { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var dict = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, dict);
            this.IsPhase3 = PlanAnalysis.Is3期(plan);

            if (this.IsPhase3)
            {
                // The dictionary lookup throws KeyNotFoundException when the parsed plan has no
                // entry under CurrentPlan. Groups 1 to 4 fill StarNum, EndNum, PlanBettingNum and
                // WaitCount in that order.
                var m = PlanAnalysis.FindPlayPlanZXSFS(dict[CurrentPlan]);
                this.StarNum = m.Groups[1].Value;
                this.EndNum = m.Groups[2].Value;
                this.PlanBettingNum = m.Groups[3].Value;
                this.WaitCount = m.Groups[4].Value;
            }
            else
            {
                // Only two fields are set in the one-period layout, so EndNum and WaitCount keep
                // what an earlier call left, or null.
                var m = PlanAnalysis.FindPlayPlanZXSFS1期(dict[CurrentPlan]);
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

            // A name is accepted when this text appears anywhere in it, and only this test decides
            // the result.
            var back = Regex.IsMatch(str, "后三组三复式");
            var middle = Regex.IsMatch(str, "前中后组三复式");
            if (back) return true;
            return false;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, this.StarNum, this.WaitCount, IsPhase3);
        }
    }
}
