/*
 * Recognises 三组 复式 plays for position 前, 中 or 后 with 三 or 六, and parses their plan with the shared
 * DWD patterns. IsMatching stores only the matched portion as PlayName, plus its two captures.
 * AnalysisPlan reads start, end, bet and wait values from the CurrentPlan section, and isNewPlan
 * passes them to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 前中后三组X复式
    /// </summary>
    internal class 前中后三组X复式 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string PlanBettingNum { get; private set; }

        public string WaitCount { get; private set; }

        public string 前中后 { get; private set; }

        public string X复式 { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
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
                Match m1 = PlanAnalysis.FindPlayPlanDWD一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // Nothing is stored until the pattern matches, so a failed check leaves PlayName and
            // the captures from an earlier call in place.
            Match m = Regex.Match(str, @"([前中后])三组([三六])复式");
            if (m == Match.Empty)
            {
                return false;
            }
            // Group 0 is the whole match, so for a name with extra text around 后三组六复式, PlayName is
            // just "后三组六复式", with 前中后 "后" and X复式 "六".
            PlayName = m.Groups[0].Value;
            前中后 = m.Groups[1].Value;
            X复式 = m.Groups[2].Value;

            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
