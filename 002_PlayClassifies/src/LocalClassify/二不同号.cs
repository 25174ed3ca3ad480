/*
 * Recognises plays whose name contains 二不同号 and parses their plan through the FindPlayPlan三不同号通选
 * pair of patterns. AnalysisPlan reads the CurrentPlan section of the split plan and picks the
 * three-period or one-period pattern by Is3期. isNewPlan forwards the parsed start and wait values
 * to Tools.IsEqual, so AnalysisPlan must run before it.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 二不同号
    /// </summary>
    internal class 二不同号 : IClassify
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
                Match m1 = PlanAnalysis.FindPlayPlan三不同号通选(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                // The wait count is read from group 5, not group 4.
                WaitCount = m1.Groups[5].Value;
            }
            else
            {
                // The one-period branch sets only StarNum and PlanBettingNum; EndNum and WaitCount
                // keep any earlier values.
                Match m1 = PlanAnalysis.FindPlayPlan三不同号通选一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            bool isMatch = Regex.IsMatch(str, @"二不同号");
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
