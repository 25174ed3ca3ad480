/*
 * Adapts the front/middle/back three-position fixed-digit play to a 定位胆 bet. GetBetting puts the
 * planned digits into three adjacent slots chosen by 前中后. Amount is three positions times the
 * digit count taken from X码, and GetMoney prices from that. 前中后, X码 and PlanBettingNum are
 * inherited from 前中后三定X码 and must be set first.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.时时彩
{
    class Jx前中后三定X码 : 前中后三定X码, IJxPlay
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
        /// Three positions times the digits per position, so X码 "二" gives 6.
        /// </summary>
        public int Amount { get { return 3 * GetX码(this.X码); } }
        /// <summary>
        /// Only 一 and 二 are recognized; any other value gives 0, which makes both Amount and
        /// GetMoney 0.
        /// </summary>
        private int GetX码(string x码)
        {
            int value = 0;
            switch (x码)
            {
                case "一":
                    value = 1;
                    break;
                case "二":
                    value = 2;
                    break;
            }
            return value;
        }


        public string GetBetting()
        {
            // With 前中后 "后" and PlanBettingNum "12", the result is ",,12,12,12".
            return jxHelper.get前中后三定X码(this.PlanBettingNum, this.前中后);
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // With X码 "一", unit 2 and multiple 1: 3 × 2 × 1 = 6.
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
