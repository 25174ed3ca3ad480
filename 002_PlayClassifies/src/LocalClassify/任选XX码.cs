/*
 * Recognises 任选 plays whose name carries a count from 一 to 五 and a digit before 码, and parses
 * their plan into start, end, bet and wait fields. IsMatching captures that count into 选X, which
 * AnalysisPlan passes to PlanAnalysis.FindPlayPlan任选 or its one-period form. IsMatching must
 * therefore succeed on the same instance before AnalysisPlan runs. isNewPlan forwards the parsed
 * values to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
 

    /// <summary>
    /// ⑥任选一码三码投注
    /// </summary>
    internal class 任选XX码 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        protected string 选X { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                string starNum;
                string endNum;
                string planBettingNum;
                string waitCount;

                // The parser returns its fields through out parameters rather than a Match, and
                // also receives 选X.
                PlanAnalysis.FindPlayPlan任选(analysis[CurrentPlan], 选X, out starNum, out endNum, out planBettingNum, out waitCount);

                StarNum = starNum;
                EndNum = endNum;
                PlanBettingNum = planBettingNum;
                WaitCount = waitCount;
            }
            else
            {
                string starNum;
                string planBettingNum;

                PlanAnalysis.FindPlayPlan任选一期(analysis[CurrentPlan], 选X, out starNum, out planBettingNum);

                StarNum = starNum;
                PlanBettingNum = planBettingNum;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
{
            PlayName = str;
            // For "任选三5码" the match succeeds and 选X becomes "三"; a count outside 一 to 五, or a 0
            // before 码, does not match.
            Match m = Regex.Match(str, @"任选([一二三四五])[123456789]码");

            if (m == Match.Empty)
            {
                return false;
            }

            选X = m.Groups[1].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
