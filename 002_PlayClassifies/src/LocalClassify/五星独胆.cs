/*
 * Recognises plays whose name contains 五星独胆 and parses their plan with the shared DWD patterns
 * from PlanAnalysis. IsMatching stores the name, and AnalysisPlan fills start, end, bet and wait
 * values from the CurrentPlan section. isNewPlan compares against these values via Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// Len5单胆投注
    /// </summary>
    internal class 五星独胆 : IClassify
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
            // Is3期 looks at the whole plan, not just the selected section, to decide which pattern
            // applies.
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                Match m1 = PlanAnalysis.FindPlayPlanDWD(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                // In this branch only StarNum and PlanBettingNum change; the other fields keep
                // earlier values.
                Match m1 = PlanAnalysis.FindPlayPlanDWD一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            return Regex.IsMatch(str, @"五星独胆");
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
