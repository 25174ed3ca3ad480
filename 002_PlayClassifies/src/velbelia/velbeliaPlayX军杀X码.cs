/*
 * Handles a kill-numbers play on one of the top three racing places for two racing lottery kinds.
 * IsMatching accepts names like 亚军杀3码, stores them in PlayName, and picks MethodId and the web
 * name from the place character. AnalysisPlan reads the comma-separated killed numbers and the
 * timing fields from the selected sub-plan. GetMoney prices the numbers that remain out of ten,
 * and isNewPlan passes the parsed timing values to velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    class velbeliaPlayX军杀X码 : IplayClassify
    {
        private string _waitCount = "";
        /// <summary>
        /// Declared but not used. This class stores the name in PlayName instead.
        /// </summary>
        private string _playName;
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
            // Throws KeyNotFoundException when CurrentPlan is not one of the keys from resolving.
            var matchPlan = PlanAnalysis.FindPlayPlanX军杀X码(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // Only the killed numbers are passed; the place is not part of the call.
            return Betting.GetX军杀X码(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // One bet for each of the ten numbers left after the kills: killing "1,5,9" leaves 7,
            // which at unit 2 and multiple 1 is 14. An empty value counts as one kill.
            return (10 - PlanBettingNum.Split(',').Count()) * UnitPrice * Multiple;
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
            // The brackets form a character class, so this matches any one of 冠, 亚, 季 or "|", then
            // 军杀, a single digit and 码.
            bool flag = Regex.IsMatch(str, @"[冠|亚|季]军杀\d码");
            if (!flag) return false;
            PlayName = str;
            // Group 1 is the place character, and the digit before 码 is not kept.
            string s = Regex.Match(str, @"([冠|亚|季])军杀\d码").Groups[1].ToString();
            switch (s)
            {
                case "冠":
                    // The name comes first and the id second here, the reverse of the helper in
                    // the X军X胆 class.
                    SetWebNameAndMethodId("猜第一单式", "400021");
                    break;

                case "亚":
                    SetWebNameAndMethodId("猜第二单式", "400022");
                    break;

                case "季":
                    SetWebNameAndMethodId("猜第三单式", "400023");
                    break;

                // "|" or any unlisted character leaves MethodId and the web name as they were.
                default:
                    break;
            }

            return flag;
        }

        private void SetWebNameAndMethodId(string webName, string methodId)
        {
            MethodId = methodId;
            _WebName = webName;
        }

        public bool isNewPlan(double Num,string lotteryId)
        {
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }
    }
}
