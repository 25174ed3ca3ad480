/*
 * Recognises a play whose name has one digit before 号车位置 and parses its plan text into start
 * number, end number, bet numbers and wait count. IsMatching must run first to record the name.
 * AnalysisPlan then fills the parsed fields, and isNewPlan passes them to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// x号车位置
    /// </summary>
    internal class X号车位置 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        protected string x号 { get; private set; }

        public bool IsMatching(string str,LocalLotteryEnum localLotteryEnum)
        {
            PlayName = str;
            // A failed Regex.Match returns the shared Match.Empty instance, which the reference
            // test below relies on; "3号车位置" gives x号 "3".
            Match m = Regex.Match(str, @"(\d)号车位置");
            if (m == Match.Empty)
            {
                return false;
            }

            x号 = m.Groups[1].Value;
            return true;
        }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                Match m1 = PlanAnalysis.FindPlayPlanX号车位置(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                WaitCount = m1.Groups[4].Value;
            }
            else
            {
                // One-period plans carry only a start number and bet numbers, so EndNum and
                // WaitCount keep their earlier values, or null on a fresh instance.
                Match m1 = PlanAnalysis.FindPlayPlanX号车位置一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
