/*
 * Handles a kill-digits play on one position for three lottery kinds. IsMatching keeps a name such
 * as 百位杀3码 in PlayName. AnalysisPlan reads the digits to kill, the start, the end and the wait
 * count from the sub-plan named CurrentPlan. GetBetting combines the killed digits with the
 * position character from PlayName. GetMoney prices the digits that remain, and isNewPlan hands
 * the parsed numbers to velbeliaTool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    class velbeliaPlaySHJH : IplayClassify
    {
        public string PlayName { get; set; }
        public string StarNum { get; set; }
        public string EndNum { get; set; }
        public string PlanBettingNum { get; set; }

        /// <summary>
        /// Stays empty until AnalysisPlan fills it, and Double.Parse in isNewPlan fails on an empty
        /// value.
        /// </summary>
        private string _waitCount = "";
        public string MethodId => "9";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // Uses the FindPlayPlanDWD parser. Its third group is read here as the digits to kill.
            var matchPlan = PlanAnalysis.FindPlayPlanDWD(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // The first of 个十百千万 before 位 gives the position. Without one, an empty string goes to
            // Betting.
            var group = Regex.Match(PlayName, "([个十百千万])位");
            return Betting.GetSHJH(PlanBettingNum, group.Groups[1].ToString());
        }

        /// <summary>
        /// Except yields distinct digits, so repeated or non-digit characters in PlanBettingNum do
        /// not change the count, and an empty value counts all 10.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // One bet per digit GetBetting leaves after the kills; for example, killing "179" leaves
            // 7 digits, and at unit 2 and multiple 3 that gives 42.
            return "0123456789".Except(PlanBettingNum).Count() * UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return "定位胆";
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
            // Stored before the pattern test, so a non-matching name from a supported lottery
            // still replaces the previous one.
            PlayName = str;
            // The character class accepts kill counts from one to five. The count itself is not
            // read again later.
            return Regex.IsMatch(str, @"[个十百千万]位杀[12345]码");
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
