/*
 * Recognises plays named like 前三复式100注 and parses their plan. IsMatching splits the name into
 * position, digit count, 单 or 复, and bet count. AnalysisPlan passes the captured 单复 value to both
 * PlanAnalysis parsers, so IsMatching must succeed on this instance first. isNewPlan then forwards
 * the parsed start and wait values to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 前后[二|三]直选单式[复式]内容.号码位100注
    /// </summary>
    internal class 前后X单复式X注 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public string 前后 { get; private set; }

        public string 二三 { get; private set; }

        public string 单复 { get; private set; }

        public string X注 { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                string _planBettingNum;
                // Bet numbers come back through the out parameter; the match supplies start, end
                // and wait count in groups 1 to 3.
                Match m1 = PlanAnalysis.FindPlayPlan前后X单复式X注(analysis[CurrentPlan], 单复, out _planBettingNum);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = _planBettingNum;
                WaitCount = m1.Groups[3].Value;
            }
            else
            {
                string _planBettingNum;
                // Only StarNum and PlanBettingNum are refreshed for one-period plans.
                Match m1 =
                    PlanAnalysis.FindPlayPlan前后X单复式X注一期(analysis[CurrentPlan], 单复, out _planBettingNum);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = _planBettingNum;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // For "前三复式100注": 前后 is "前", 二三 is "三", 单复 is "复" and X注 is "100"; one digit before 注
            // is not enough to match.
            Match m = Regex.Match(str, @"([前后])([二三])([单复])式(\d{2,3})注");
            if (m == Match.Empty)
            {
                return false;
            }
            前后 = m.Groups[1].Value;
            二三 = m.Groups[2].Value;
            单复 = m.Groups[3].Value;
            X注 = m.Groups[4].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
