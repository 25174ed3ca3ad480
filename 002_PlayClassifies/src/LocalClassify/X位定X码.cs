/*
 * Recognises "<x>位定<n>码" plays for 江苏快三 only. It parses a plan with a primary pattern and then a
 * fallback in which the wait-count and betting groups are swapped. Only the multi-period form
 * fills EndNum and WaitCount. isNewPlan hands the parsed codes to Tools.IsEqual, which in the
 * single-period form compares the issue number with StarNum alone.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.LocalClassify
{
    /// <summary>
    /// 如 万位定5码 。这个方案 ** * * 会对当前期号必投
    /// </summary>
    class X位定X码 : IClassify
    {


        /// <summary>
        /// 玩法的名字 比如 万位定5码
        /// </summary>
        public string PlayName { get; private set; }



        /// <summary>
        /// 起始码
        /// </summary>
        public string StarNum { get; private set; }

        /// <summary>
        /// 结束码 
        /// </summary>
        public string EndNum { get; private set; }

        /// <summary>
        /// 等待期号
        /// </summary>

        public string WaitCount { get; private set; }



        /// <summary>
        /// 实际下注码 比如方案是 万位定5码 * * 当期投入]   那么实际下注码   0** 与  1**
        /// </summary>
        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        /// <summary>
        /// 分析方案
        /// </summary>
        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var Dic = new Dictionary<string, string>();

            PlanAnalysis.resolving(plan, Dic);




            IsPhase3 = PlanAnalysis.Is3期(plan);

            if (IsPhase3)
            {
                // Primary layout: groups 1 to 4 are the start code, end code, betting code and
                // wait count.
                var md = PlanAnalysis.FindPlayPlanX位定X码(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    PlanBettingNum = md.Groups[3].Value;
                    WaitCount = md.Groups[4].Value;
                }
                else 
                {
                    // Fallback layout: group 3 is the wait count and group 4 the betting code.
                    md = PlanAnalysis.FindPlayPlanX位定X码2(Dic[CurrentPlan]);
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    WaitCount = md.Groups[3].Value;
                    PlanBettingNum = md.Groups[4].Value;
                }
                
            }
            else 
            {
                // The single-period form sets only StarNum and PlanBettingNum, whichever pattern
                // matches.
                var md = PlanAnalysis.FindPlayPlanX位定X码一期(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    PlanBettingNum = md.Groups[2].Value;
                }
                else 
                {
                    // In this fallback group 2 is skipped and the betting code comes from group 3.
                    md = PlanAnalysis.FindPlayPlanX位定X码一期2(Dic[CurrentPlan]);
                    StarNum = md.Groups[1].Value;
                    PlanBettingNum = md.Groups[3].Value;
                }
            }

        }

        /// <summary>
        /// 看玩法是不是此类型
        /// </summary>
        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // PlayName is set before the lottery check, so a call for another lottery kind still
            // overwrites it.
            PlayName = str;
            if (localLotteryEnum != LocalLotteryEnum.江苏快三) return false;
            // Any single character may come before 位定, followed by one digit and 码, as in "万位定5码".
            var isMatch = Regex.IsMatch(str, @".位定\d码");
            if (!isMatch) return false;

            // isMatch is always true at this point.
            return isMatch;
        }



        /// <summary>
        /// 是不是新期号
        /// </summary>
        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }


}
