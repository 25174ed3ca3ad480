/*
 * Recognises plays whose name contains 前5独胆 and parses their plan with the 前5独胆 patterns from
 * PlanAnalysis. IsMatching records the name, and AnalysisPlan fills the parsed fields from the
 * CurrentPlan section of the resolved plan. isNewPlan forwards them with the period flag to
 * Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 前5独胆
    /// </summary>
    internal class 前5独胆 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                Match m1 = PlanAnalysis.FindPlayPlan前5独胆(analysis[CurrentPlan]);


                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                // Unlike the one-period branches of the other classes, this one also reads a wait
                // count from group 3, so WaitCount is refreshed for both plan kinds.
                Match m1 = PlanAnalysis.FindPlayPlan前5独胆一期(analysis[CurrentPlan]);


                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
                WaitCount = m1.Groups[3].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // A failed Regex.Match returns the shared Match.Empty instance, so this reference test
            // means no match.
            if (Regex.Match(str, @"前5独胆") == Match.Empty)
            {
                return false;
            }
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
