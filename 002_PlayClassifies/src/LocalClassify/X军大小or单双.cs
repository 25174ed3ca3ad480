/*
 * Recognises "<x>军大小" and "<x>军单双" plays. It parses a plan by trying the 大小 finder first and the
 * 单双 finder only when the first finds nothing. Both finders share one group layout, so the same
 * assignments follow either way. isNewPlan passes the parsed codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X军大小or单双 : IClassify
    {


        /// <summary>
        /// 玩法的名字 比如[后二复式]
        /// </summary>
        public string PlayName { get; private set; }

        /// <summary>
        /// 起始码
        /// </summary>
        public string StarNum { get; private set; }

        /// <summary>
        /// 结束码 用不到
        /// </summary>
        public string EndNum { get; private set; }



        /// <summary>
        /// 等待期号
        /// </summary>

        public string WaitCount { get; private set; }


        /// <summary>
        /// 实际下注码 比如方案是 后二单式[123,开始投入] 那么实际下注码  	100;000,120;111;
        /// </summary>
        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }


        /// <summary>
        /// Character before 军 in the play name, for example "亚" for "亚军单双".
        /// </summary>
        protected string X军 { get; private set; }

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
                var md = PlanAnalysis.FindPlayPlanX军大小(Dic[CurrentPlan]);
                // A failed match compares equal to Match.Empty, which triggers the 单双 attempt.
                if (md == System.Text.RegularExpressions.Match.Empty) 
                {
                    md = PlanAnalysis.FindPlayPlanX军单双(Dic[CurrentPlan]);
                    
                }

               

                // Groups 1 to 4 hold the start code, end code, betting code and wait count.
                StarNum = md.Groups[1].Value;
                EndNum = md.Groups[2].Value;
                PlanBettingNum = md.Groups[3].Value;
                WaitCount = md.Groups[4].Value;

            }
            else 
            {
                // In the single-period form EndNum and WaitCount are not set here and keep earlier
                // values.
                var md = PlanAnalysis.FindPlayPlanX军大小一期(Dic[CurrentPlan]);
                if (md == System.Text.RegularExpressions.Match.Empty) 
                {
                    md = PlanAnalysis.FindPlayPlanX军单双一期(Dic[CurrentPlan]);
                }

                

                StarNum = md.Groups[1].Value;
                PlanBettingNum = md.Groups[2].Value;
            }
            
        }

        /// <summary>
        /// 看玩法是不是此类型
        /// </summary>
        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {

            // The lottery kind is not consulted.
            var md = Regex.Match(str, @"(.)军(大小|单双)");
            if (md == System.Text.RegularExpressions.Match.Empty) return false;
            
            X军 = md.Groups[1].Value;
            // Unlike several sibling classes, this one stores PlayName only for accepted names.
            PlayName = str;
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
