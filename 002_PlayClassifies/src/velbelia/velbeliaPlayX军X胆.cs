/*
 * Handles a pick-numbers play on one of the top three racing places for two racing lottery kinds.
 * IsMatching accepts any name of the form X军Y胆. The character before 军 then selects MethodId and
 * the web name through setWebNameAndMethodId. AnalysisPlan fills the plan fields from the selected
 * sub-plan. GetBetting and GetMoney use the comma-separated betting value, and isNewPlan hands the
 * parsed numbers to velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    class velbeliaPlayX军X胆 : IplayClassify
    {
        private string _waitCount = "";
        /// <summary>
        /// Written by IsMatching but not read anywhere in this class. PlayName stays unset here.
        /// </summary>
        private string _playName;
        private string _WebName = "";

        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        /// <summary>
        /// Set only through setWebNameAndMethodId, and only for the three places listed there.
        /// </summary>
        public string MethodId { get; private set; } = "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            var matchPlan = PlanAnalysis.FindPlayPlanX军X胆(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // Only the plan's betting value is passed; the place is not part of the call.
            return Betting.GetX军X胆(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // One bet per comma-separated entry: "3,5,8" at unit 2 gives 6. An empty value still
            // counts as one entry.
            return PlanBettingNum.Split(',').Count() * UnitPrice * Multiple;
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
            // Any single character may stand before 军 and before 胆, so the name is accepted even
            // when the place is not 冠, 亚 or 季.
            bool flag = Regex.IsMatch(str, @".军.胆");
            if (!flag) return false;
            _playName = str;
            // Group 1 is the character before 军. The character captured before 胆 is not read.
            string s = Regex.Match(str, @"(.)军(.)胆").Groups[1].ToString();
            // Only 冠, 亚 and 季 set values. Any other character leaves the MethodId and web name
            // from an earlier match, or the empty defaults.
            switch (s)
            {
                case "冠":
                    setWebNameAndMethodId("400021", "猜第一单式");
                    break;

                case "亚":
                    setWebNameAndMethodId("400022", "猜第二单式");
                    break;

                case "季":
                    setWebNameAndMethodId("400023", "猜第三单式");
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Takes the id first and the name second.
        /// </summary>
        private void setWebNameAndMethodId(string id, string name)
        {
            this.MethodId = id;
            this._WebName = name;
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
