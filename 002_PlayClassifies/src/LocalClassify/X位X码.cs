/*
 * Recognises plays named "<position>位<n>码" and keeps the position character in X位. It parses a
 * plan with a primary pattern and, if that fails, a second pattern whose groups come in a
 * different order. IsMatching ignores the lottery kind, so any kind is accepted. isNewPlan passes
 * the parsed codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    public class X位X码 : IClassify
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
        /// 结束码 
        /// </summary>
        public string EndNum { get; private set; }




        /// <summary>
        /// 实际下注码 比如方案是 后二单式[123,开始投入] 那么实际下注码  	100;000,120;111;
        /// </summary>
        public string PlanBettingNum { get; private set; }


        public string WaitCount { get; private set; }

        public string X位 { get; private set; }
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
                var md = PlanAnalysis.FindPlayPlanDWD(Dic[CurrentPlan]);
                // Primary layout: groups 1 to 4 are the start code, end code, betting code and
                // wait count.
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    PlanBettingNum = md.Groups[3].Value;
                    WaitCount = md.Groups[4].Value;
                }
                else 
                {
                    // The fallback puts the wait count in group 3 and the betting code in group 4,
                    // the reverse of the primary layout.
                    md = PlanAnalysis.FindPlayPlanDWD2(Dic[CurrentPlan]);
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    WaitCount = md.Groups[3].Value;
                    PlanBettingNum = md.Groups[4].Value;
                }
                
            }
            else 
            {
                // The single-period form sets only StarNum and PlanBettingNum; EndNum and
                // WaitCount are left from any earlier call.
                var md = PlanAnalysis.FindPlayPlanDWD一期(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    PlanBettingNum = md.Groups[2].Value;
                }
                else 
                {
                    // In this fallback layout group 2 is skipped and the betting code is read from
                    // group 3.
                    md = PlanAnalysis.FindPlayPlanDWD一期2(Dic[CurrentPlan]);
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
            // PlayName is stored before the pattern test, so a rejected name still replaces it.
            PlayName = str;
            // The position is one of 个, 十, 百, 千 or 万, and the count is a Chinese numeral from one
            // to nine. For example, "万位三码" gives X位 "万".
            var md = Regex.Match(str, @"([个十百千万])位[一二三四五六七八九]码");
            // A failed Regex.Match is detected by comparing the result with Match.Empty.
            if (md == System.Text.RegularExpressions.Match.Empty) return false;

            X位 = md.Groups[1].Value;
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
