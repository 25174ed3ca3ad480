/*
 * Recognises 冠亚和值 plays followed by a size or parity pair and parses their plan with the 冠亚和值
 * patterns from PlanAnalysis. AnalysisPlan selects the CurrentPlan section from the resolved plan,
 * chooses the three-period or one-period pattern via Is3期 and stores the captured fields.
 * isNewPlan then compares a number against them through Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// State from the last IsMatching and AnalysisPlan calls is kept on the instance and
    /// overwritten by the next call.
    /// </summary>
    internal class 冠亚和值大小or单双 : IClassify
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
                Match m1 = PlanAnalysis.FindPlayPlan冠亚和值(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                Match m1 = PlanAnalysis.FindPlayPlan冠亚和值一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // Each bracket is a single-character class, so "冠亚和值大小" and "冠亚和值单双" both match.
            bool isMatch = Regex.IsMatch(str, @"冠亚和值[大|单][小|双]");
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
