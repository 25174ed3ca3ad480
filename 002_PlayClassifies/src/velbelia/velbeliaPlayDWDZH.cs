/*
 * Handles the 总和 play for three lottery kinds and picks one of two Betting formats from the plan's
 * betting value. IsMatching stores the incoming name in the private _playName field rather than in
 * PlayName. GetWebName cuts the web name out of that field, so IsMatching must run before it.
 * AnalysisPlan fills start, end, betting value and wait count from the chosen sub-plan, and
 * GetBetting and isNewPlan then read those values.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    partial class velbeliaPlayDWDZH : IplayClassify
    {
        /// <summary>
        /// Set only by IsMatching. GetWebName reads it, and Regex.Match throws if it is still null.
        /// </summary>
        private string _playName;
        private string _waitCount = "";
        public string PlayName { get; set; }
        public string StarNum { get; set; }
        public string EndNum { get; set; }
        public string PlanBettingNum { get; set; }
        public string MethodId => "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            var matchPlan = PlanAnalysis.FindPlayPlan总和DXDS(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            // The fourth group is the wait count that isNewPlan parses as a double.
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // Exactly 大 or 小 selects GetZHDX. Every other value, including an empty one, goes to
            // GetZHDS.
            if (PlanBettingNum == "大" || PlanBettingNum == "小")
                return Betting.GetZHDX(PlanBettingNum);
            return Betting.GetZHDS(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Always one bet: unit 3 and multiple 2 give 6.
            return UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            // Returns only the matched part, e.g. 总和单双 out of a longer name, or an empty string
            // when neither phrase occurs.
            return Regex.Match(_playName, "总和(大小|单双)").Value;
        }

        public bool isNewPlan(double Num, string lotteryId)
        {
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }

        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            switch (localLottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.新腾讯分分彩:
                    break;

                default:
                    return false;
            }

            // The name is stored once the lottery check passes, whether or not the pattern below
            // matches.
            _playName = str;
            return Regex.IsMatch(str, @"总和[大小|单双]");
        }
    }
}
