/*
 * Handles a car-position play for one racing lottery. AnalysisPlan reads the start issue, end
 * issue, bet text and wait count from one named sub-plan, GetBetting passes the bet text to the
 * betting builder, and isNewPlan passes the parsed numbers to the shared tool. IsMatching returns
 * false for every input.
 */
using System;
using System.Collections.Generic;
namespace PlayClassifies.velbelia
{
    /// <summary>
    /// Classifies car-position plans for the racing lottery; IsMatching always returns false, so
    /// this class is never selected.
    /// </summary>
    class velbeliaPlayX号车位置 : IplayClassify
    {
        private string _waitCount = "";
        private string _playName;
        private string _WebName = "";

        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        /// <summary>
        /// The method code is fixed as an empty string.
        /// </summary>
        public string MethodId => "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            Dictionary<string, string> subPlans = new Dictionary<string, string>();
            PlanAnalysis.resolving(plan, subPlans);
            // Group 1 is the start issue, 2 the end issue, 3 the bet text and 4 the wait count; a
            // CurrentPlan that is not a key makes the dictionary indexer throw.
            var matchPlan = PlanAnalysis.FindPlayPlanX号车位置(subPlans[CurrentPlan]);
            StarNum = matchPlan.Groups[1].Value;
            EndNum = matchPlan.Groups[2].Value;
            PlanBettingNum = matchPlan.Groups[3].Value;
            _waitCount = matchPlan.Groups[4].Value;
        }

        public string GetBetting()
        {
            return Betting.GetX号车位置(PlanBettingNum);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // One bet per plan: unit times multiple.
            return UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            // Nothing assigns _WebName, so this returns an empty string.
            return _WebName;
        }

        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            // Only 北京pk10 gets past this switch, but the method then returns false as well, so the
            // lottery never changes the result.
            switch (localLottery)
            {
                case LocalLotteryEnum.北京pk10:

                    break;

                default:
                    return false;
            }
            return false;
        }

        public bool isNewPlan(double Num,string lotteryId)
        {
            // AnalysisPlan must run first: before it, StarNum is null and _waitCount is empty, and
            // Double.Parse throws on both.
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }
    }
}
