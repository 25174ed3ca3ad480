/*
 * Recognises "<n>号" plays in which a 大 or 单 character is followed by a 小 or 双 character, and keeps
 * the number. It parses a plan with the 冠亚和值 finders, with no fallback pattern in either form.
 * isNewPlan passes the parsed codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X号大小or单双 : IClassify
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
        /// Digits before 号; the pattern allows none, so this can be an empty string.
        /// </summary>
        public string hao { get; private set; }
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
                var md = PlanAnalysis.FindPlayPlan冠亚和值(Dic[CurrentPlan]);




                StarNum = md.Groups[1].Value;
                EndNum = md.Groups[2].Value;
                PlanBettingNum = md.Groups[3].Value;
                WaitCount = md.Groups[4].Value;
            }
            else 
            {
                // Only StarNum and PlanBettingNum are set; EndNum and WaitCount keep earlier
                // values.
                var md = PlanAnalysis.FindPlayPlan冠亚和值一期(Dic[CurrentPlan]);
           
                   


                StarNum = md.Groups[1].Value;
                PlanBettingNum = md.Groups[2].Value;
            }
            
        }

        /// <summary>
        /// 看玩法是不是此类型
        /// </summary>
        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            // PlayName is stored before the test and kept even when the name is rejected; the
            // lottery kind is not consulted.
            PlayName = str;

            // For example, "5号大小" gives hao "5".
            var md = Regex.Match(str, @"([0-9]*)号[大|单][小|双]");
            if (md == System.Text.RegularExpressions.Match.Empty) return false;
            hao = md.Groups[1].ToString();
            return true;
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
