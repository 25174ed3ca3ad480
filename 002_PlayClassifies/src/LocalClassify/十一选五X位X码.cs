/*
 * Recognises plays of the 广东十一选五 and 山东十一选五 lotteries whose name has one character before 位 and
 * one before 码, and parses their plan. IsMatching rejects other lotteries before touching any
 * state, then stores the name and both captured characters. AnalysisPlan reads the CurrentPlan
 * section of the resolved plan, and isNewPlan hands the parsed values to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 十一选五X位X码
    /// </summary>
    internal class 十一选五X位X码 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }

        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        protected string x码 { get; private set; }

        protected string x位 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                Match m1 = PlanAnalysis.FindPlayPlan十一选五X位X码(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = m1.Groups[3].Value;
                // The wait count is taken from group 5; group 4 is not read.
                WaitCount = m1.Groups[5].Value;
            }
            else
            {
                Match m1 = PlanAnalysis.FindPlayPlan十一选五X位X码一期(analysis[CurrentPlan]);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        /// <summary>
        /// Declared virtual, so a derived class may override the matching rule.
        /// </summary>
        public virtual bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {

            if (localLotteryEnum != LocalLotteryEnum.广东十一选五 && localLotteryEnum != LocalLotteryEnum.山东十一选五)
            {
                return false;
            }
            PlayName = str;
            // Any single character fits each slot: "前三位二码" gives x位 "三" and x码 "二".
            Match m = Regex.Match(str, @"(.)位(.)码");
            if (m == Match.Empty)
            {
                return false;
            }
            x位 = m.Groups[1].Value;
            x码 = m.Groups[2].Value;
            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
