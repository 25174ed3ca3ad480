/*
 * Recognizes odd/even plays on one position, such as 十位单双, for the same three lotteries, and bets
 * the five odd or five even digits there. It follows the same call order as the positional digit
 * classifier: IsMatching records the name, AnalysisPlan loads the plan, and then betting, timing
 * and cost can be computed.
 */
using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    internal class velbeliaPlayDWDDS : IplayClassify
    {
        public velbeliaPlayDWDDS()
        {
        }

        #region ------------------属性;--------------------
        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }
        public string MethodId { get { return "9"; } }
        #endregion
        #region ----------------方法---------------
        public bool IsMatching(string plan, LocalLotteryEnum localLottery)
        {
            switch (localLottery)
            {
                case LocalLotteryEnum.新腾讯分分彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.重庆时时彩: break;

                default:
                    return false;

            }
            PlayName = plan;

            // The pattern is unanchored, so 万位单双 inside a longer name still matches. The name is
            // stored before the test, so a failed match still overwrites PlayName.
            return Regex.IsMatch(plan, @"[个十百千万]位单双");

        }
        public string GetBetting()
        {
            Match m = Regex.Match(PlayName, "([个十百千万])位");
            // PlanBettingNum holds the bet word, and anything other than 单 selects the even
            // digits.
            return Betting.GetDWDDS(PlanBettingNum, m.Groups[1].ToString());
        }
        public string GetWebName()
        {
            return "定位胆";
        }
        /// <summary>
        /// 自定策略
        /// </summary>
        public void AnalysisPlan(string plan, string CurrentPlan)
        {


            var dic = new System.Collections.Generic.Dictionary<string, string>();

            PlanAnalysis.resolving(plan, dic);
            // The groups are read as start, end, bet word and wait count. A missing CurrentPlan
            // key throws KeyNotFoundException.
            Match m = PlanAnalysis.FindPlayPlanDWDDS(dic[CurrentPlan]);
            StarNum = m.Groups[1].Value;
            EndNum = m.Groups[2].Value;
            PlanBettingNum = m.Groups[3].Value;
            _waitCount = m.Groups[4].Value;

        }

        public bool isNewPlan(double Num, string lotteryId)
        {
            double currentIssue = Num;
            // These parses throw FormatException while _waitCount is still empty or when a group
            // came back empty, so AnalysisPlan must have succeeded first.
            double starnum = double.Parse(StarNum);
            double endnum = double.Parse(EndNum);
            double waitcount = double.Parse(_waitCount);

            return velbeliaTool.isNewPlan(starnum, endnum, currentIssue, lotteryId, waitcount);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // This is fixed at 5 because GetDWDDS always places five digits, 13579 or 02468; for
            // example, unit price 2 at multiple 1 costs 10.
            return 5 * UnitPrice * Multiple;
        }
        #endregion

        #region --------------------字段---------------
        string _waitCount = "";
        #endregion
    }
}
