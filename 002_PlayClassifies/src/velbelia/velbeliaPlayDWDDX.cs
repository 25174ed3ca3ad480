/*
 * Recognises one position-based size play for three lottery kinds and turns its plan into a bet.
 * IsMatching accepts a play name with one of 个十百千万 before 位大小 and keeps that name in PlayName.
 * AnalysisPlan picks the sub-plan named CurrentPlan and reads start, end, betting value and wait
 * count from its regex groups. GetBetting needs both of those calls to have run, while isNewPlan
 * needs only AnalysisPlan.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    class velbeliaPlayDWDDX : IplayClassify
    {
        public string PlayName { get; set; }
        public string StarNum { get; set; }
        public string EndNum { get; set; }
        public string PlanBettingNum { get; set; }

        /// <summary>
        /// Filled from the fourth regex group. Until AnalysisPlan runs it stays empty, and
        /// Double.Parse in isNewPlan fails on it.
        /// </summary>
        private string _waitCount = "";
        public string MethodId => "9";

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
            // PlayName is stored before the pattern test, so a name that does not match, but comes
            // from a supported lottery, still replaces the previous one.
            PlayName = str;
            return Regex.IsMatch(str, @"[个十百千万]位大小");
        }

        public string GetBetting()
        {
            // Takes the single position character, e.g. 十 from 十位大小. If PlayName lacks it, the
            // group is empty and an empty string goes to Betting.
            var group = Regex.Match(PlayName, "([个十百千万])位");
            return Betting.GetDWDDX(PlanBettingNum, group.Groups[1].ToString());
        }

        public string GetWebName()
        {
            return "定位胆";
        }

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // Throws KeyNotFoundException when CurrentPlan is not among the keys that resolving
            // put into subPlans.
            var matchPlan = PlanAnalysis.FindPlayPlanDWDDX(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public bool isNewPlan(double Num,string lotteryId)
        {
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // The cost ignores PlanBettingNum and is always five bets: unit 2 and multiple 3 give
            // 30.
            return 5 * UnitPrice * Multiple;
        }
    }
}
