/*
 * Recognises "前<n>名<count>注" plays for 北京pk10 and 幸运飞艇, and maps n of 2 or 3 to a site play name
 * and method id. It parses a plan into start code, end code, betting code and wait count.
 * GetBetting formats the parsed betting code. isNewPlan parses the codes and defers to
 * velbeliaTool.isNewPlan with the lottery id. AnalysisPlan must run before isNewPlan or
 * GetBetting.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlayClassifies.LocalClassify;

namespace PlayClassifies.velbelia
{
    class velbeliaPlay前x名x注 : IplayClassify
    {
        public string PlayName { get; set; }

        public string StarNum { get; set; }

        public string EndNum { get; set; }

        public string PlanBettingNum { get; set; }

        public string MethodId { get; private set; } = "";

        private string _waitCount = "";

        private string _WebName = "";

        public void AnalysisPlan(string plan, string CurrentPlan)
        {
            var Dic = new Dictionary<string, string>();

            PlanAnalysis.resolving(plan, Dic);

            string s;
            // The betting code comes from the out string s, and group 3 holds the wait count.
            var md = PlanAnalysis.FindPlayPlan前x名x注(Dic[CurrentPlan], out s);
            StarNum = md.Groups[1].Value;
            EndNum = md.Groups[2].Value;
            PlanBettingNum = s;
            _waitCount = md.Groups[3].Value;
        }

        public string GetBetting()
        {
            return Betting.Get前x名x注(PlanBettingNum);
        }

        /// <summary>
        /// Price times multiple: a unit price of 2 at multiple 3 costs 6. Multiple defaults to 1.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return UnitPrice * Multiple;
        }

        public string GetWebName()
        {
            return _WebName;
        }

        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            if (localLottery != LocalLotteryEnum.北京pk10 && localLottery != LocalLotteryEnum.幸运飞艇) return false;

            var r = Regex.IsMatch(str, @"前\d名\d{2,3}注");
            if (!r) return false;

            // PlayName is stored only after the pattern matches, but it is kept even when the
            // count digit is neither 2 nor 3.
            PlayName = str;
            // For example, "前3名120注" yields "3", which selects the 猜前三单式 name.
            var count = Regex.Match(str, @"前(\d)名\d{2,3}注").Groups[1].ToString();
            switch (count)
            {
                case "2":
                    SetWebNameAndMethodId("猜前二单式", "400032");
                    return r;
                case "3":
                    SetWebNameAndMethodId("猜前三单式", "400033");
                    return r;
                default:
                    return false;
            }
        }

        private void SetWebNameAndMethodId(string webName, string methodId)
        {
            MethodId = methodId;
            _WebName = webName;
        }

        /// <summary>
        /// StarNum, EndNum and the wait count must already hold numeric text from AnalysisPlan, or
        /// double.Parse throws.
        /// </summary>
        public bool isNewPlan(double Num, string lotteryId)
        {
            var star = double.Parse(StarNum);
            var end = double.Parse(EndNum);
            var wait = double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, Num, lotteryId, wait);
        }
    }
}
