/*
 * Adapts the five-star single-digit play to a 定位胆 bet, placing the planned digit in all five
 * positions. GetBetting reads PlanBettingNum inherited from 五星独胆, so it must be set before
 * GetBetting is called. GetMoney prices the five bets, and fixed per-lottery codes and names
 * identify the bet type.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.时时彩
{
    class Jx五星独胆 : 五星独胆, IJxPlay
    {
        public string cName
        {
            get { return "DWD"; }
        }

        public string playTypeName
        {
            get { return "定位胆"; }
        }

        public string PlayTypeRadioName
        {
            get { return "五星定位胆"; }
        }
        /// <summary>
        /// One digit in each of five positions makes five bets.
        /// </summary>
        public int Amount { get { return 5; } }

        public string GetBetting()
        {
            // For example, PlanBettingNum "4" becomes "4,4,4,4,4".
            return jxHelper.get五星独胆(this.PlanBettingNum);
        }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Unit 2 and multiple 3 give 5 × 2 × 3 = 30.
            return this.Amount * UnitPrice * Multiple;
        }

        /// <summary>
        /// Lotteries without a case, 老腾讯分分彩 among them, get an empty code.
        /// </summary>
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string playType = "";
            switch (lottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                    playType = "9";
                    break;
                case LocalLotteryEnum.新腾讯分分彩:
                    playType = "853";
                    break;
                case LocalLotteryEnum.黑龙江时时彩:
                    playType = "925";
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    playType = "85";
                    break;
                case LocalLotteryEnum.天津时时彩:
                    playType = "178";
                    break;
            }
            return playType;
        }

        /// <summary>
        /// Uses the same lottery cases as GetplayType; others get an empty string.
        /// </summary>
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string playTypeRadio = "";
            switch (lottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                    playTypeRadio = "192";
                    break;
                case LocalLotteryEnum.新腾讯分分彩:
                    playTypeRadio = "2243";
                    break;
                case LocalLotteryEnum.黑龙江时时彩:
                    playTypeRadio = "2620";
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    playTypeRadio = "410";
                    break;
                case LocalLotteryEnum.天津时时彩:
                    playTypeRadio = "726";
                    break;
            }
            return playTypeRadio;
        }

        public string GetWebName()
        {
            return "定位胆";
        }
    }
}
