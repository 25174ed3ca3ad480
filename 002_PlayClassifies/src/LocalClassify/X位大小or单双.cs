/*
 * Recognises "<position>位大小" and "<position>位单双" plays, keeping the position and the 大小/单双 kind.
 * It parses a plan into start code, end code, betting code and wait count. Each plan form uses a
 * single pattern with no fallback. isNewPlan passes the parsed codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X位大小or单双 : IClassify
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

        /// <summary>
        /// Position character set by IsMatching, for example "百" for "百位单双".
        /// </summary>
        protected string X位;
        /// <summary>
        /// Holds either "大小" or "单双", taken from the play name.
        /// </summary>
        protected string 大小单双;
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
                // Groups 1 to 4 hold the start code, end code, betting code and wait count.
                var md = PlanAnalysis.FindPlayPlanX位大小单双(Dic[CurrentPlan]);




                StarNum = md.Groups[1].Value;
                EndNum = md.Groups[2].Value;
                PlanBettingNum = md.Groups[3].Value;
                WaitCount = md.Groups[4].Value;
            }
            else 
            {
                // Only StarNum and PlanBettingNum are set here; EndNum and WaitCount keep earlier
                // values.
                var md = PlanAnalysis.FindPlayPlanX位大小单双一期(Dic[CurrentPlan]);
                StarNum = md.Groups[1].Value;
                PlanBettingNum = md.Groups[2].Value;
            }
            
        }

        /// <summary>
        /// 看玩法是不是此类型
        /// </summary>
        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // PlayName is replaced even when the name is rejected, and the lottery kind is not
            // consulted.
            PlayName = str;
            var md = Regex.Match(str, @"([个十百千万])位(大小|单双)");
            if (md != System.Text.RegularExpressions.Match.Empty)
            {
                X位 = md.Groups[1].Value;
                大小单双 = md.Groups[2].Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是不是新期号
        /// </summary>
        public bool isNewPlan(double Num)
        {
          return Tools.IsEqual(Num, StarNum,  WaitCount, IsPhase3);
        }
    }

}
