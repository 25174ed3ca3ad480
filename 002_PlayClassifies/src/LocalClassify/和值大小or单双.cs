/*
 * Recognises plays whose name contains 和值 followed by 大小 or 单双, and parses their plan with the 和值
 * patterns from PlanAnalysis. IsMatching stores the name and the pair it found. AnalysisPlan
 * splits the plan with PlanAnalysis.resolving, picks the CurrentPlan section and reads start, end,
 * bet and wait values, choosing the three-period or one-period pattern by Is3期. isNewPlan forwards
 * these values to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 十一选五,pc蛋蛋 和值大小单双 总和大小单双
    /// </summary>
    internal class 和值大小or单双 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        protected string 大小单双 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                Match m1 = PlanAnalysis.FindPlayPlan和值大小or单双(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                // One-period plans leave EndNum and WaitCount as they were.
                Match m1 = PlanAnalysis.FindPlayPlan和值大小or单双一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // The alternation needs the whole pair: "和值单双" gives 大小单双 "单双", while "和值大单" does not
            // match.
            Match m = Regex.Match(str, @"和值(大小|单双)");
            if (m == Match.Empty)
            {
                return false;
            }
            大小单双 = m.Groups[1].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
