/*
 * Recognises plays whose name contains 独胆定 followed by one digit and 码, and parses their plan with
 * the 独胆定X码 patterns from PlanAnalysis. IsMatching captures that digit into x码. AnalysisPlan reads
 * start, end, bet and wait values from the CurrentPlan section of the resolved plan, choosing the
 * pattern by Is3期, and isNewPlan compares against them through Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 独胆定X码
    /// </summary>
    internal class 独胆定X码 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string PlanBettingNum { get; private set; }

        public string WaitCount { get; private set; }

        public bool IsPhase3 { get; private set; }

        public string x码 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                Match m1 = PlanAnalysis.findPlayPlan独胆定X码(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                // One-period plans set only StarNum and PlanBettingNum.
                Match m1 = PlanAnalysis.findPlayPlan独胆定X码一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // A failed Regex.Match returns the shared Match.Empty instance, tested by reference
            // below; "独胆定2码" gives x码 "2".
            Match m = Regex.Match(str, @"独胆定(\d)码");
            if (m == Match.Empty)
            {
                return false;
            }
            x码 = m.Groups[1].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
