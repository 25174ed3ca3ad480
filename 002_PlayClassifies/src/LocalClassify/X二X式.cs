/*
 * Recognises front-two and back-two single and compound plays for three lottery kinds, and parses
 * a plan into start code, end code, betting code and wait count. In the multi-period form the
 * betting code comes from the out string of the plan finder, not from a regex group. isNewPlan
 * hands the parsed codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X二X式 : IClassify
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
        /// 等待期号
        /// </summary>

        public string WaitCount { get; private set; }



        /// <summary>
        /// 实际下注码 比如方案是 后二单式[123,开始投入] 那么实际下注码  	100;000,120;111;
        /// </summary>
        public string PlanBettingNum { get; private set; }

        public bool IsPhase3 { get; private set; }

        /// <summary>
        /// 分析方案
        /// </summary>
        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var Dic = new Dictionary<string, string>();

            // Dic maps plan names to their text; a CurrentPlan key that is absent throws
            // KeyNotFoundException.
            PlanAnalysis.resolving(plan, Dic);

            string s = "";
            IsPhase3 = PlanAnalysis.Is3期(plan);

            if (IsPhase3)
            {

                // Group 1 is the start code, group 2 the end code and group 3 the wait count; the
                // betting code arrives through s.
                var md = PlanAnalysis.FindPlayPlanZXQED(Dic[CurrentPlan],out s); 
                StarNum = md.Groups[1].Value;
                EndNum = md.Groups[2].Value;
                PlanBettingNum = s;
                WaitCount = md.Groups[3].Value;

            }
            else
            {

                // This form sets only StarNum and PlanBettingNum, taking the latter from group 2.
                // EndNum and WaitCount keep whatever an earlier call left.
                var md = PlanAnalysis.FindPlayPlanZXQED一期(Dic[CurrentPlan], out s);
                StarNum = md.Groups[1].Value;

                PlanBettingNum = md.Groups[2].Value;
            }

        }

        /// <summary>
        /// 看玩法是不是此类型
        /// </summary>
        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            if (localLotteryEnum != LocalLotteryEnum.重庆时时彩 && localLotteryEnum != LocalLotteryEnum.老腾讯分分彩 && localLotteryEnum != LocalLotteryEnum.新腾讯分分彩)
            {
                return false;
            }

            // PlayName is recorded only for accepted lottery kinds, and it is kept even if none of
            // the four names appear.
            PlayName = str;
            var m1 = Regex.IsMatch(str, @"前二单式");
            var m2 = Regex.IsMatch(str, @"前二复式");
            var m3 = Regex.IsMatch(str, @"后二单式");
            var m4 = Regex.IsMatch(str, @"后二复式");

            // Any one of 前二单式, 前二复式, 后二单式 or 后二复式 appearing anywhere in the name is enough.
            if (m1) { return true; }
            if (m2) { return true; }
            if (m3) { return true; }
            if (m4) { return true; }
            return false;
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
