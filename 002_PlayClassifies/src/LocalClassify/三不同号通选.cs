/*
 * Recognises plays named with 三不同号通选 and parses the plan section selected by CurrentPlan into
 * start, end, bet and wait fields. AnalysisPlan splits the whole plan with PlanAnalysis.resolving
 * and chooses a three-period or one-period pattern by Is3期. isNewPlan then compares a number
 * against the parsed start and wait values through Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 三不同号通选
    /// </summary>
    internal class 三不同号通选 : IClassify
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
                // If CurrentPlan is not a key after resolving, the dictionary indexer throws
                // KeyNotFoundException; WaitCount comes from group 5, so group 4 is skipped.
                Match m1 = PlanAnalysis.FindPlayPlan三不同号通选(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[5].Value;
            }
            else
            {
                Match m1 = PlanAnalysis.FindPlayPlan三不同号通选一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // Matches the text anywhere in str; PlayName is set even when the match fails.
            bool isMatch = Regex.IsMatch(str, @"三不同号通选");
            if (!isMatch)
            {
                return false;
            }

            return isMatch;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
     
        }
    }
}
