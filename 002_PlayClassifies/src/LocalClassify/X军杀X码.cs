/*
 * Recognises "<x>军杀<n>码" plays and stores the prefix character and the digit. It parses a plan
 * with a primary pattern and then a fallback in which the wait-count and betting groups are
 * swapped. Only the multi-period form fills EndNum and WaitCount. isNewPlan passes the parsed
 * codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X军杀X码 : IClassify
    {



        /// <summary>
        /// 玩法的名字 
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
        /// 实际下注码
        /// </summary>
        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }
        /// <summary>
        /// Single character taken from before 军, as captured by IsMatching.
        /// </summary>
        public string X军 { get; private set; }
        /// <summary>
        /// Single digit from the name, kept as a string.
        /// </summary>
        public string X码 { get; private set; }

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
                var md = PlanAnalysis.FindPlayPlanX军杀X码(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    PlanBettingNum = md.Groups[3].Value;
                    WaitCount = md.Groups[4].Value;
                }
                else 
                {
                    // Fallback layout: the wait count is in group 3 and the betting code in group
                    // 4.
                    md = PlanAnalysis.FindPlayPlanX军杀X码2(Dic[CurrentPlan]);

                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    WaitCount = md.Groups[3].Value;
                    PlanBettingNum = md.Groups[4].Value;

                }
                
            }
            else 
            {
                // The single-period form sets only StarNum and PlanBettingNum; EndNum and
                // WaitCount keep earlier values.
                var md = PlanAnalysis.FindPlayPlanX军杀X码一期(Dic[CurrentPlan]);
                if (md.Success)
                {

                    StarNum = md.Groups[1].Value;

                    PlanBettingNum = md.Groups[2].Value;
                }
                else 
                {
                    // This fallback skips group 2 and takes the betting code from group 3.
                    md = PlanAnalysis.FindPlayPlanX军杀X码一期2(Dic[CurrentPlan]);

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
            // For example, "季军杀2码" gives X军 "季" and X码 "2"; only one digit is captured.
            var md = Regex.Match(str, @"([冠|亚|季])军杀(\d)码");
            if (md == System.Text.RegularExpressions.Match.Empty) return false;
            // PlayName is stored only once the name is accepted, and the lottery kind is not
            // consulted.
            PlayName = str;

            X军 = md.Groups[1].Value;
            X码 = md.Groups[2].Value;
            return true;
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
