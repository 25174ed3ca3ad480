/*
 * Builds a 定位胆 bet for numbers on a place written as "第N名" in PlayName. GetBetting extracts N and
 * passes it, together with the comma-separated PlanBettingNum, to jxHelper.Get第X名X码. Amount and
 * GetMoney both count the comma-separated items, GetMoney through returnNum, so the bet count and
 * the money agree. The play and radio codes are the shared 定位胆 ones.
 */
using PlayClassifies.LocalClassify;
using System.Linq;
using System.Text.RegularExpressions;

namespace PlayClassifies.jx.PK10
{
    internal class jx第X名X码 : 第X名X码, IJxPlay
    {
        public string cName
        {
            get { return "dwd"; }
        }

        public string playTypeName
        {
            get { return "定位胆"; }
        }
        public string PlayTypeRadioName
        {
            get
            {
                return "定倍下单";
            }
        }

        public int Amount
        {
            // Counts the items by splitting on commas, e.g. "1,5,9" gives 3.
            get { return PlanBettingNum.Split(',').Count(); }
        }

        public string GetBetting()
        {
            // \d{1,2} is greedy, so "第10名" captures "10". If there is no match, the empty group is
            // passed to the helper as an empty string.
            Match match = Regex.Match(PlayName, @"第(\d{1,2})名");

            return jxHelper.Get第X名X码(PlanBettingNum, match.Groups[1].ToString());

        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {

            // For example, "1,5,9" at unit price 2 and multiple 2 costs 3 * 2 * 2 = 12.
            return returnNum(PlanBettingNum) * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // These are the shared 定位胆 play codes; lotteries not listed get the empty string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayType = "885";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayType = "249";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayType = "426";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayType = "968";
                    break;

            }
            return PlayType;
        }

        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string PlayTypeRadio = "";

            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayTypeRadio = "2408";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayTypeRadio = "1066";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayTypeRadio = "2195";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayTypeRadio = "2832";
                    break;

            }
            return PlayTypeRadio;

        }

        public string GetWebName()
        {
            return "定位胆";
        }


        /// <summary>
        /// Same count as Amount. An empty string still splits into one item and is charged as one
        /// bet.
        /// </summary>
        private int returnNum(string PlanBettingNum)
        {
            return PlanBettingNum.Split(',').Count();
        }
    }
}
