/*
 * Recognises plays whose name contains 二同号复选 and turns the CurrentPlan section of a plan into
 * start, end, bet and wait fields. AnalysisPlan splits the plan with PlanAnalysis.resolving and
 * picks the three-period or one-period pattern by Is3期. isNewPlan then hands the number, start,
 * wait count and period flag to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 二同号复选
    /// </summary>
    internal class 二同号复选 : IClassify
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
                // Groups 1 to 4 hold start, end, bet numbers and wait count in that order.
                Match m1 = PlanAnalysis.FindPlayPlan二同号复选(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                Match m1 = PlanAnalysis.FindPlayPlan二同号复选一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // PlayName is recorded whether or not the name matches, so a failed check still
            // overwrites it.
            bool isMatch = Regex.IsMatch(str, @"二同号复选");
            PlayName = str;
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
