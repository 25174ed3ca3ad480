/*
 * Recognises "<x>军<y>胆" plays and stores the characters before 军 and before 胆. It parses a plan
 * into start code, end code, betting code and wait count. Each plan form tries a primary pattern
 * and then a fallback with a different group layout. IsMatching ignores the lottery kind, and
 * isNewPlan hands the parsed codes to Tools.IsEqual.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class X军X胆 : IClassify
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
        /// 实际下注码 比如方案是 后二单式[123,开始投入] 那么实际下注码  	100;000,120;111;
        /// </summary>
        public string PlanBettingNum { get; private set; }


        /// <summary>
        /// 等待期号
        /// </summary>

        public string WaitCount { get; private set; }

        /// <summary>
        /// Character directly before 军 in the play name.
        /// </summary>
        protected string Jun;

        /// <summary>
        /// Character directly before 胆 in the play name.
        /// </summary>
        protected string Dan;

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
                var md = PlanAnalysis.FindPlayPlanX军X胆(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    PlanBettingNum = md.Groups[3].Value;
                    WaitCount = md.Groups[4].Value;

                }
                else 
                {
                    // The fallback swaps the last two groups: group 3 is the wait count and group
                    // 4 the betting code.
                    md = PlanAnalysis.FindPlayPlanX军X胆2(Dic[CurrentPlan]);

                    StarNum = md.Groups[1].Value;
                    EndNum = md.Groups[2].Value;
                    WaitCount = md.Groups[3].Value;
                    PlanBettingNum = md.Groups[4].Value;
                }
                
            }
            else 
            {
                // The single-period form fills only StarNum and PlanBettingNum; EndNum and
                // WaitCount keep earlier values.
                var md = PlanAnalysis.FindPlayPlanX军X胆一期(Dic[CurrentPlan]);
                if (md.Success)
                {
                    StarNum = md.Groups[1].Value;
                    PlanBettingNum = md.Groups[2].Value;
                }
                else 
                {
                    // This fallback skips group 2, and the betting code is read from group 3.
                    md = PlanAnalysis.FindPlayPlanX军X胆一期2(Dic[CurrentPlan]);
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
            // PlayName is replaced before the test, so a rejected name still overwrites it.
            PlayName = str;
            var isMatch = Regex.IsMatch(str, @".军.胆");
            if (!isMatch) return false;


            // This runs only after IsMatch succeeded, so each group holds one character. For
            // example, "冠军三胆" gives Jun "冠" and Dan "三".
            var md = Regex.Match(str, @"(.)军(.)胆");
            Jun = md.Groups[1].ToString();
            Dan = md.Groups[2].ToString();
    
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
