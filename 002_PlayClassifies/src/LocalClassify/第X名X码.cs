/*
 * Recognizes rank plays named 第N名M码 for any lottery and reads one plan entry into start, end,
 * bet-number and wait fields. Each plan layout has a primary and a fallback regex. IsMatching
 * stores the rank in X名 for subclasses. isNewPlan compares using StarNum, WaitCount and IsPhase3,
 * so AnalysisPlan must run before it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// Rank/number-count play. X名 holds the rank (one or two digits) captured by IsMatching and is
    /// protected, so subclasses can read it.
    /// </summary>
    class 第X名X码 : IClassify
    {
        protected string X名;
        public string PlayName { get; private set; }
        public string StarNum { get; private set; }
        public string EndNum { get; private set; }
        public string PlanBettingNum { get; private set; }
        public string WaitCount { get; private set; }

        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var dict = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, dict);
            // IsPhase3 selects the three-field layout or the one-period layout. Each layout then
            // tries two patterns in turn.
            this.IsPhase3 = PlanAnalysis.Is3期(plan);

            if (this.IsPhase3)
            {
                // When the primary pattern matches, group 4 is skipped and the wait count is read
                // from group 5.
                var m = PlanAnalysis.FindPlayPlan第X名X码(dict[CurrentPlan]);
                if (m.Success)
                {
                    this.StarNum = m.Groups[1].Value;
                    this.EndNum = m.Groups[2].Value;
                    this.PlanBettingNum = m.Groups[3].Value;
                    this.WaitCount = m.Groups[5].Value;
                }
                else
                {
                    // The fallback puts the wait count in group 3 and the bet numbers in group 4.
                    // If this pattern also fails, every group value is an empty string.
                    m = PlanAnalysis.FindPlayPlan第X名X码2(dict[CurrentPlan]);
                    this.StarNum = m.Groups[1].Value;
                    this.EndNum = m.Groups[2].Value;
                    this.WaitCount = m.Groups[3].Value;
                    this.PlanBettingNum = m.Groups[4].Value;
                }
            }
            else {
                // Only StarNum and PlanBettingNum are set in the one-period layout; EndNum and
                // WaitCount keep their earlier values.
                var m = PlanAnalysis.FindPlayPlan第X名X码一期(dict[CurrentPlan]);
                if (m.Success)
                {
                    this.StarNum = m.Groups[1].Value;
                    this.PlanBettingNum = m.Groups[2].Value;
                }
                else
                {
                    // In this fallback, group 2 is not used and the bet numbers come from group 3.
                    m = PlanAnalysis.FindPlayPlan第X名X码一期2(dict[CurrentPlan]);
                    this.StarNum = m.Groups[1].Value;
                    this.PlanBettingNum = m.Groups[3].Value;
                }
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // PlayName is stored before the test, so it changes even when the name is rejected.
            this.PlayName = str;
            // The rank is one or two digits, so "第10名5码" gives rank "10".
            var m = Regex.Match(str, @"第(\d{1,2})名\d码");
            if (m == Match.Empty)
                return false;
            this.X名 = m.Groups[1].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, this.StarNum,this.WaitCount, IsPhase3);
        }
    }
}
