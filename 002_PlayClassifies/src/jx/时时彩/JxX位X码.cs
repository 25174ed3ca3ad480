/*
 * Turns a time-lottery position plan into the site's 定位胆 bet on one position of 五星定位胆. The base
 * class supplies PlanBettingNum and X位, and GetBetting passes both to the shared helper. Amount
 * and GetMoney derive the count and the cost from the same PlanBettingNum, so the charged amount
 * tracks the digits sent. The play and radio ids are looked up per lottery.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.时时彩
{
    /// <summary>
    /// Site mapping for the X位X码 play. The bet goes to one position of 五星定位胆.
    /// </summary>
    class JxX位X码 : X位X码, IJxPlay
    {
        public string cName
        {
            // cName, playTypeName and PlayTypeRadioName are the same for every lottery; only
            // GetplayType and GetPlayTypeRadio vary by lottery.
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
        /// One bet per character of PlanBettingNum, so "135" counts as 3. Any separator characters
        /// would also be counted.
        /// </summary>
        public int Amount
        {
            get { return PlanBettingNum.Length; }
        }

        public string GetBetting()
        {
            // PlanBettingNum is passed unchanged, with no splitting or leading-zero trimming,
            // unlike the eleven-pick-five version.
            return jxHelper.GetX位X码(this.PlanBettingNum, this.X位);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Going through Amount keeps the count and the cost consistent, e.g. "135" at 2.0 with
            // multiple 5 costs 3 × 2 × 5 = 30.
            return this.Amount * UnitPrice * Multiple;
        }

        /// <summary>
        /// Lotteries not listed get "", here and in GetPlayTypeRadio.
        /// </summary>
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string playType = "";
            // The same five lotteries appear in GetPlayTypeRadio, e.g. 重庆时时彩 gives play 9 here and
            // radio 192 there.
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
