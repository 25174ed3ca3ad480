/*
 * Parses plan entries for the back-two 单式 play the same way as 直选单式, through FindPlayPlanZXQED and
 * its one-period form. IsMatching accepts a name for any lottery. AnalysisPlan has to run before
 * isNewPlan, because isNewPlan reads StarNum, WaitCount and IsPhase3.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.LocalClassify
{
    class 直选后二单式 : IClassify
    {
        public string PlayName { get; private set; }
        public string StarNum { get; private set; }
        public string EndNum { get; private set; }
        public string WaitCount { get; private set; }
        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var dict = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, dict);
            string fx;
            this.IsPhase3 = PlanAnalysis.Is3期(plan);

            if (this.IsPhase3)
            {
                // The bet numbers arrive through fx. Groups 1 to 3 give StarNum, EndNum and
                // WaitCount.
                var m = PlanAnalysis.FindPlayPlanZXQED(dict[CurrentPlan], out fx);
                this.StarNum = m.Groups[1].Value;
                this.EndNum = m.Groups[2].Value;
                this.PlanBettingNum = fx;
                this.WaitCount = m.Groups[3].Value;
            }
            else
            {
                // PlanBettingNum comes from group 2 here. EndNum and WaitCount keep their earlier
                // values.
                var m = PlanAnalysis.FindPlayPlanZXQED一期(dict[CurrentPlan], out fx);
                this.StarNum = m.Groups[1].Value;
                this.PlanBettingNum = m.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // No lottery check is made, and PlayName is stored before the test, even when the name
            // does not match.
            this.PlayName = str;

            return Regex.IsMatch(str, "后二单式");
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, this.StarNum, this.WaitCount, IsPhase3);
        }
    }
}
