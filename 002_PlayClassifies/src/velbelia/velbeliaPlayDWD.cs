/*
 * Recognizes positional digit plays such as 百位五码 for three lotteries and turns their plan into a
 * 定位胆 bet. The calls have a required order: IsMatching stores the play name, and AnalysisPlan
 * fills the start, end, bet digits and wait count from the plan text. Only then can GetBetting,
 * isNewPlan and GetMoney work, because before that PlayName is null and _waitCount is empty, and
 * Regex.Match or double.Parse throw.
 */
using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    internal class velbeliaPlayDWD : IplayClassify
    {



        #region ------------------属性;--------------------
        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }
        public string MethodId { get { return "9"; } }
        #endregion
        #region ----------------方法---------------
        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            // Only 新腾讯分分彩, 老腾讯分分彩 and 重庆时时彩 get past this switch. Any other lottery returns false
            // without touching PlayName.
            switch (localLottery)
            {
                case LocalLotteryEnum.新腾讯分分彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.重庆时时彩: break;

                default:
                    return false;

            }
            PlayName = str;

            // The pattern is unanchored, so it may sit anywhere in the name. PlayName was already
            // overwritten even if this test fails.
            return Regex.IsMatch(str, @"[个十百千万]位[一二三四五六七八九]码");

        }
        public string GetBetting()
        {
            // If PlayName lacks a position, the group is empty and GetDWD returns an empty string.
            Match m = Regex.Match(PlayName, "([个十百千万])位");
            return Betting.GetDWD(PlanBettingNum, m.Groups[1].ToString());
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
            // dic[CurrentPlan] throws KeyNotFoundException when the parsed plan has no entry for
            // that key.
            Match m = PlanAnalysis.FindPlayPlanDWD(dic[CurrentPlan]);
            StarNum = m.Groups[1].Value;
            EndNum = m.Groups[2].Value;
            PlanBettingNum = m.Groups[3].Value;
            _waitCount = m.Groups[4].Value;

        }

        public bool isNewPlan(double Num, string lotteryId)
        {
            double currentIssue = Num;
            double starnum = double.Parse(StarNum);
            double endnum = double.Parse(EndNum);
            double waitcount = double.Parse(_waitCount);

            return velbeliaTool.isNewPlan(starnum, endnum, currentIssue, lotteryId, waitcount);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Each character of the bet digits counts as one bet; for example, 135 at unit price 2
            // and multiple 3 costs 18.
            return this.PlanBettingNum.Length * UnitPrice * Multiple;
        }

        #endregion

        #region --------------------字段---------------
        string _waitCount = "";
        #endregion






    }
}
