/*
 * Adapts the position kill-number play to a 定位胆 bet. The digits named in the plan are removed from
 * 0 to 9, and the rest are bet in one position. GetBetting reads PlanBettingNum and X位, and Amount
 * reads X码, all inherited from X位杀X码, so they must be set before use. GetMoney prices the bet from
 * Amount, and fixed per-lottery codes identify the bet type.
 */
using PlayClassifies.LocalClassify;
using System;

namespace PlayClassifies.jx.时时彩
{
    class JxX位杀X码 : X位杀X码, IJxPlay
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
        /// Killing X码 digits leaves 10 − X码 to bet, so "2" gives 8. Int32.Parse throws
        /// FormatException when X码 is not an integer.
        /// </summary>
        public int Amount
        {
            get { return 10 - Int32.Parse(this.X码); }
        }

        /// <summary>
        /// The count from Amount matches the digits in this string only when PlanBettingNum holds
        /// X码 distinct digits.
        /// </summary>
        public string GetBetting()
        {
            return jxHelper.Get杀号(this.PlanBettingNum, this.X位);
        }

        /// <summary>
        /// With X码 "3", unit 2 and multiple 1: 7 × 2 × 1 = 14.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return this.Amount * UnitPrice * Multiple;
        }

        /// <summary>
        /// Lotteries without a case get an empty code, and GetPlayTypeRadio does the same.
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
