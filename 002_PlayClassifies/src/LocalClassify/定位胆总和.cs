/*
 * Recognises 总和 plays for the 重庆时时彩, 老腾讯分分彩 and 新腾讯分分彩 lotteries and parses their plan with the
 * X军单双 patterns from PlanAnalysis. IsMatching filters on the lottery before setting anything.
 * AnalysisPlan reads start, end, bet and wait values from the CurrentPlan section of the resolved
 * plan, and isNewPlan compares against them through Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 总和大小
    /// </summary>
    internal class 定位胆总和 : IClassify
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
                Match m1 = PlanAnalysis.FindPlayPlanX军单双(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                Match m1 = PlanAnalysis.FindPlayPlanX军单双一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // Only the three listed lotteries fall through to the name test; every other value
            // returns false and leaves PlayName untouched.
            switch (localLotteryEnum)
            {
                case LocalLotteryEnum.重庆时时彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.新腾讯分分彩:
                    break;
                default:
                    return false;
            }
            PlayName = str;
            // The bracket is a single-character class, so one of 大, 小, |, 单 or 双 directly after 总和
            // is enough to match.
            return Regex.IsMatch(str, @"总和[大小|单双]");
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
