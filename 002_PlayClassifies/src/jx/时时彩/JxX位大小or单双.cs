/*
 * Adapts the position big/small/odd/even play to a 定位胆 bet. Fixed names and per-lottery codes
 * describe the bet type, GetBetting builds the five-slot string through jxHelper, and GetMoney
 * prices it. GetBetting reads PlanBettingNum and X位 from the inherited X位大小or单双, so both must
 * already hold the parsed kind and position.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.时时彩
{
    class JxX位大小or单双 : X位大小or单双, IJxPlay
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
        /// Each of the four kinds covers five of the ten digits, so one position always holds five
        /// bets.
        /// </summary>
        public int Amount { get { return 5; } }

        public string GetBetting()
        {
            return jxHelper.X位大小or单双(this.PlanBettingNum, this.X位);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Equals Amount × UnitPrice × Multiple; for example, unit 2 and multiple 3 give 30.
            return 5 * UnitPrice * Multiple;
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
        /// As in GetplayType, any other lottery gets an empty string.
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
