/*
 * Recognises "nVSm龙虎" plays for three PK10 lottery kinds. It parses a plan into start code, end
 * code, betting code and wait count, and takes the numbers on either side of "VS" from the play
 * name. IsMatching must run before AnalysisPlan, because AnalysisPlan reads PlayName and only
 * IsMatching sets it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.LocalClassify
{
    class XVSX龙虎 : IClassify
    {
        public string PlayName { get; private set; }

        public string StarNum { get; private set; }

        public string EndNum { get; private set; }

        public string WaitCount { get; private set; }


        public string PlanBettingNum { get; private set; }
        public string nameNum1 { get; private set; }
        public string nameNum2 { get; private set; }
        public bool IsPhase3 { get; private set; }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var Dic = new Dictionary<string, string>();

            // resolving fills Dic from the plan text; indexing it with a CurrentPlan key that is
            // absent throws KeyNotFoundException.
            PlanAnalysis.resolving(plan, Dic);

            IsPhase3 = PlanAnalysis.Is3期(plan);

            System.Text.RegularExpressions.Match m;
            if (IsPhase3)
            {

                // Groups 1 to 4 hold the start code, end code, betting code and wait count.
                var md = PlanAnalysis.FindPlayPlanXVSX龙虎(Dic[CurrentPlan]);
                StarNum = md.Groups[1].Value;
                EndNum = md.Groups[2].Value;
                PlanBettingNum = md.Groups[3].Value;
                WaitCount = md.Groups[4].Value;

            }
            else
            {

                // The single-period form sets only StarNum and PlanBettingNum, so EndNum and
                // WaitCount keep earlier values.
                var md = PlanAnalysis.FindPlayPlanXVSX龙虎一期(Dic[CurrentPlan]);
                StarNum = md.Groups[1].Value;
                PlanBettingNum = md.Groups[2].Value;
            }

            // For example, "1VS10龙虎" yields nameNum1 "1" and nameNum2 "10".
            m = Regex.Match(PlayName, @"(\d{1,2})VS(\d{1,2})");

            nameNum1 = m.Groups[1].ToString();
            nameNum2 = m.Groups[2].ToString();
        }

        public bool IsMatching(string str, LocalLotteryEnum localLotteryEnum)
        {
            if (localLotteryEnum != LocalLotteryEnum.意大利pk10 && localLotteryEnum != LocalLotteryEnum.德国pk10 && localLotteryEnum != LocalLotteryEnum.北京pk10) return false;
            // PlayName is stored once the lottery check passes, even if the pattern check below
            // fails.
            PlayName = str;

            if (!Regex.IsMatch(str, @"\dVS\d{1,2}龙虎")) return false;



            return true;
        }

        public bool isNewPlan(double Num)
        {
            return Tools.IsEqual(Num, StarNum, WaitCount, IsPhase3);
        }
    }


}
