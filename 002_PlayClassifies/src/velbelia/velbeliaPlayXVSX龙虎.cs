/*
 * Handles a head-to-head 龙虎 play for two racing lottery kinds, named by a digit, VS, one or two
 * digits, and then 龙虎. IsMatching stores that name in PlayName. GetBetting pulls the "xVSy" part
 * back out of PlayName and passes it to Betting together with the plan's betting value.
 * AnalysisPlan fills start, end, betting value and wait count from the selected sub-plan. Nothing
 * in the class assigns MethodId or _WebName, so both stay empty strings.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    class velbeliaPlayXVSX龙虎 : IplayClassify
    {
        private string _waitCount = "";
        private string _WebName = "";
        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        public string MethodId { get; private set; } = "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // Throws KeyNotFoundException when CurrentPlan is not among the keys that resolving
            // produced.
            var matchPlan = PlanAnalysis.FindPlayPlanXVSX龙虎(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // For 1VS10龙虎 the group is 1VS10. The \d{1,2} lets the second side have two digits.
            var s = Regex.Match(PlayName, @"(\dVS\d{1,2})龙虎");
            return Betting.GetXVSX龙虎(PlanBettingNum, s.Groups[1].ToString());
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Always one bet: unit 2 and multiple 4 give 8.
            return UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return _WebName;
        }

        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            switch (localLottery)
            {
                case LocalLotteryEnum.北京pk10:
                case LocalLotteryEnum.幸运飞艇:
                    break;

                default:
                    return false;
            }
            // Stored before the pattern test, so it changes even when the method returns false.
            PlayName = str;
            return Regex.IsMatch(str, @"\dVS\d{1,2}龙虎");
        }

        /// <summary>
        /// Throws if AnalysisPlan has not yet filled all three strings with numbers.
        /// </summary>
        public bool isNewPlan(double Num,string lotteryId)
        {
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }
    }
}
