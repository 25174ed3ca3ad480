/*
 * Recognises "<position>位杀<n>码" plays and stores the position and the digit. It parses a plan with
 * the same finders as X位X码: a primary pattern, then a fallback with the wait-count and betting
 * groups swapped. IsMatching ignores the lottery kind. isNewPlan passes the parsed codes to
 * Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X位杀X码 : IClassify
    {
        /// <summary>
        /// 玩法的名字 比如[万位杀3码]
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
        /// 实际下注码 比如方案是 万位杀3码 * * 当期投入]   那么实际下注码  0179 
        /// </summary>
        public string PlanBettingNum { get; private set; }


        /// <summary>
        /// 等待期号
        /// </summary>

        public string WaitCount { get; private set; }

        /// <summary>
        /// Position character, one of 个, 十, 百, 千 or 万.
        /// </summary>
        public string X位 { get; private set; }
        /// <summary>
        /// Digit from 1 to 5 taken from the name, kept as a string.
        /// </summary>
        public string X码 { get; private set; }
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
                // Primary layout: groups 1 to 4 hold the start code, end code, betting code and
                // wait count.
                var md = PlanAnalysis.FindPlayPlanDWD(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    PlanBettingNum = md.Groups[3].Value;
                    WaitCount = md.Groups[4].Value;

                }
                else 
                {
                    // The fallback layout puts the wait count in group 3 and the betting code in
                    // group 4.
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
                // WaitCount keep earlier values.
                var md = PlanAnalysis.FindPlayPlanDWD一期(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    PlanBettingNum = md.Groups[2].Value;
                }
                else 
                {
                    // This fallback skips group 2 and reads the betting code from group 3.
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
            // PlayName is overwritten even when the name is then rejected.
            PlayName = str;
            // For example, "千位杀3码" gives X位 "千" and X码 "3"; a count from 6 to 9 is rejected.
            var md = Regex.Match(str, @"([个十百千万])位杀([12345])码");
            if (md == System.Text.RegularExpressions.Match.Empty) return false;

            X位 = md.Groups[1].Value;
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
