/*
 * Recognises plays whose name contains 总和大小 or 总和单双 and parses their plan with the 总和DXDS patterns
 * from PlanAnalysis. AnalysisPlan reads start, end, bet and wait values from the CurrentPlan
 * section, choosing the pattern by Is3期, and isNewPlan forwards them to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 总和大小
    /// </summary>
    internal class 总和大小or单双 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string PlanBettingNum { get; private set; }

        public string WaitCount { get; private set; }

        public bool IsPhase3 { get; private set; }


        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                // Groups 1 to 4 hold start, end, bet numbers and wait count.
                Match m1 = PlanAnalysis.FindPlayPlan总和DXDS(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                // One-period plans refresh only StarNum and PlanBettingNum.
                Match m1 = PlanAnalysis.FindPlayPlan总和DXDS一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str,LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // Only the name decides: "总和单双" matches, while "总和大" alone does not.
            return Regex.IsMatch(str, @"总和(大小|单双)");
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
