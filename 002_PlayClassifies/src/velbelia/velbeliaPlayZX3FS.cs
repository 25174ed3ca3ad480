/*
 * Handles the 后三组三复式 play for three lottery kinds. IsMatching recognises that phrase, fixes
 * MethodId and the web name, and keeps the name in _playName. AnalysisPlan reads start, end, the
 * chosen digits and the wait count from the sub-plan named CurrentPlan. GetBetting formats the
 * digits with the shared GetZXFS routine, GetMoney prices one bet per ordered pair of digits, and
 * isNewPlan delegates to velbeliaTool with the parsed numbers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace PlayClassifies.velbelia
{
    class velbeliaPlayZX3FS : IplayClassify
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

        public string MethodId { get; private set; } = "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // The third group holds the digits as one string. GetMoney counts its characters.
            var matchPlan = PlanAnalysis.FindPlayPlanZXSFS(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            // Uses the same formatter as the 组六 and 直选复式 classes, so only the betting string tells
            // the plays apart here.
            return Betting.GetZXFS(PlanBettingNum);
        }

        /// <summary>
        /// Length counts every character, so any separator in the plan would be counted as a digit.
        /// One digit or an empty value gives 0.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Each chosen digit pairs with each other one: "1234" gives 4 × 3 = 12 bets.
            return PlanBettingNum.Length * (PlanBettingNum.Length - 1) * UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return _WebName;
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
            _playName = str;
            // Only this one phrase is recognised. Any other name returns false and leaves MethodId
            // and the web name unchanged.
            bool f1 = Regex.IsMatch(str, @"后三组三复式");
            if (f1)
            {
                this.MethodId = "4";
                this._WebName = "后三组三复式";
                // f1 is true here, so this always returns true.
                return f1;
            }
            return false;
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
