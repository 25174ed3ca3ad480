/*
 * Handles the size or odd-even play on one of the top three racing places for two racing lottery
 * kinds. IsMatching accepts a name of the form X军大小 or X军单双. It builds the web name from the place
 * character and the kind, and picks MethodId by place. AnalysisPlan fills start, end, betting
 * value and wait count from the selected sub-plan. GetBetting passes that betting value to
 * Betting, and isNewPlan parses the stored strings for velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    internal class velbeliaPlayX军大小or单双 : IplayClassify
    {
        private string _waitCount = "";
        /// <summary>
        /// Written by IsMatching but not read anywhere in this class.
        /// </summary>
        private string _playName;
        private string _WebName = "";

        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        /// <summary>
        /// Unlike the sibling classes, its setter is public, so callers may overwrite the value
        /// IsMatching chose.
        /// </summary>
        public string MethodId { get; set; } = "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // The same parser, FindPlayPlanX军大小, serves both the 大小 and the 单双 names.
            var matchPlan = PlanAnalysis.FindPlayPlanX军大小(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            return Betting.GetX军大小单双(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Always one bet: unit 5 and multiple 2 give 10.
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
            // Any single character before 军 passes this test, even one outside 冠, 亚 and 季.
            bool flag = Regex.IsMatch(str, @".军(大小|单双)");
            if (!flag) return false;
            _playName = str;
            // Group 1 holds the place character and group 2 holds either 大小 or 单双.
            var s = Regex.Match(str, @"(.)军(大小|单双)");
            string jun = s.Groups[1].ToString();
            string kind = s.Groups[2].ToString();
            switch (jun)
            {
                case "冠":
                    // The web name joins the place and the kind, e.g. 冠 with 单双 gives 冠军单双.
                    // MethodId depends only on the place, not on the kind.
                    setWebNameAndMethodId("400021", "冠军" + kind);
                    break;

                case "亚":
                    setWebNameAndMethodId("400022", "亚军" + kind);
                    break;

                case "季":
                    setWebNameAndMethodId("400023", "季军" + kind);
                    break;
            }

            // A place other than 冠, 亚 or 季 still returns true but leaves earlier values in
            // MethodId and _WebName.
            return flag;
        }

        private void setWebNameAndMethodId(string id, string name)
        {
            this.MethodId = id;
            this._WebName = name;
        }

        /// <summary>
        /// Parsing throws unless AnalysisPlan has already stored numeric text.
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
