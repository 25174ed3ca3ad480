/*
 * Recognises 三定 plays naming a position 前, 中 or 后 and a count 一 or 二, and parses their plan with
 * the shared DWD patterns from PlanAnalysis. IsMatching captures the position into 前中后 and the
 * count into X码. AnalysisPlan fills start, end, bet and wait values from the CurrentPlan section,
 * and isNewPlan compares against them via Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 前中后三定X码
    /// </summary>
    internal class 前中后三定X码 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public string 前中后 { get; private set; }

        public string X码 { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                // The resolved plan is indexed by CurrentPlan; a missing key makes the dictionary
                // indexer throw KeyNotFoundException.
                Match m1 = PlanAnalysis.FindPlayPlanDWD(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                Match m1 = PlanAnalysis.FindPlayPlanDWD一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // For "中三定二码", 前中后 becomes "中" and X码 becomes "二"; on failure neither is changed,
            // though PlayName already has been.
            Match m = Regex.Match(str, @"([前中后])三定([一二])码");
            if (m == Match.Empty)
            {
                return false;
            }
            前中后 = m.Groups[1].Value;
            X码 = m.Groups[2].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
