/*
 * Recognises plays named like 前5名50注 for the 北京pk10 and 幸运飞艇 lotteries only, and parses their
 * plan. IsMatching rejects other lotteries before testing the name and records PlayName only when
 * the pattern matches. AnalysisPlan reads the CurrentPlan section of the resolved plan, and
 * isNewPlan hands the parsed start and wait values to Tools.IsEqual.
 */
using System.Text.RegularExpressions;
namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 北京PK10,幸运飞艇 比赛北京PK10,幸运飞艇 比赛前一前二前三名前四名前五名前六名
    /// </summary>
    internal class 前X名X注 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string PlanBettingNum { get; private set; }

        public string WaitCount { get; private set; }

        public bool IsPhase3 { get; private set; }

 
        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var analysis = new System.Collections.Generic.Dictionary<string, string>();
            PlanAnalysis.resolving(plan, analysis);
            string _planBettingNum="";
            IsPhase3 = PlanAnalysis.Is3期(plan);
            if (IsPhase3)
            {
                // Bet numbers come from the out parameter rather than a group, so the match
                // supplies only start, end and wait count in groups 1 to 3.
                Match m1 =PlanAnalysis.FindPlayPlan前x名x注(analysis[CurrentPlan], out _planBettingNum);

                StarNum = m1.Groups[1].Value;
                EndNum = m1.Groups[2].Value;
                PlanBettingNum = _planBettingNum;
                WaitCount = m1.Groups[3].Value;
            }
            else
            {
                // Here the out value is ignored and bet numbers are read from group 2 of the match
                // instead.
                Match m1 =
                    PlanAnalysis.FindPlayPlan前x名x注一期(analysis[CurrentPlan], out _planBettingNum);

                StarNum = m1.Groups[1].Value;
                PlanBettingNum = m1.Groups[2].Value;
            }
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            if (localLotteryEnum != LocalLotteryEnum.北京pk10 && localLotteryEnum!=LocalLotteryEnum.幸运飞艇)
            {
                return false;
            }
            // One digit after 前 and two or three digits before 注: "前5名50注" matches, "前5名5注" does
            // not.
            bool isMatch = Regex.IsMatch(str, @"前\d名\d{2,3}注");
            if (!isMatch)
            {
                return false;
            }

            PlayName = str;
            return isMatch;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }
}
