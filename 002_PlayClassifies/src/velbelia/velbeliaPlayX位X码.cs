/*
 * Handles a numbered-position play for the two 十一选五 lottery kinds. IsMatching accepts names like
 * 万位三码 and keeps them in PlayName. AnalysisPlan reads start, end, the space-separated betting
 * numbers and the wait count from the sub-plan named CurrentPlan. GetBetting hands those numbers
 * to Betting.GetDWD along with the position character from PlayName, and GetMoney charges one bet
 * per number. isNewPlan parses the stored strings and delegates to velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    partial class velbeliaPlayX位X码 : IplayClassify
    {
        private string _waitCount = "";
        /// <summary>
        /// Never assigned in this class, so GetWebName returns an empty string.
        /// </summary>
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
            var matchPlan = PlanAnalysis.FindPlayPlanX位X码(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // Only 百, 千 or 万 are looked for, the same set IsMatching requires, and the captured
            // character selects the position for GetDWD.
            var group = Regex.Match(PlayName, "([百千万])位");
            return Betting.GetDWD(PlanBettingNum, group.Groups[1].ToString());
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Counts space-separated parts: "01 05 09" gives 3 bets. Split keeps empty parts, so
            // an empty value counts as one and doubled spaces add extra entries.
            return PlanBettingNum.Split(' ').Count() * UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return _WebName;
        }

        public bool IsMatching(string str, LocalLotteryEnum lottery)
        {
            switch (lottery)
            {
                case LocalLotteryEnum.山东十一选五:
                case LocalLotteryEnum.广东十一选五:
                    break;

                default:
                    return false;
            }
            PlayName = str;
            // The name needs a position and a count from 一 to 九 before 码. The count is not read
            // later.
            return Regex.IsMatch(str, @"[百千万]位[一二三四五六七八九]码");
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
