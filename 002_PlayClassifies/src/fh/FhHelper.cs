/*
 * Turns local play labels into the order strings used by the fh play classes. Each GetPlay variant
 * builds text as a prefix, a position, "@" and a selection, and GetCode picks a code string for
 * the lottery. Every lookup is a switch over fixed Chinese labels. In most of them the default
 * leaves the piece empty, so an unknown label gives a shorter string and does not throw.
 * FHPlaceOrder carries one built play string together with the stake that the play classes compute
 * for it.
 */
namespace PlayClassifies.fh
{
    /// <summary>
    /// One order line. The fh play classes fill play from FhHelper and set money to the parsed
    /// multiplier times the unit price.
    /// </summary>
    public class FHPlaceOrder
    {
        public string play;
        public double money;
    }

    class FhHelper
    {
        /// <summary>
        /// Any lottery not listed returns an empty string, so callers get no code rather than an
        /// exception.
        /// </summary>
        internal static string GetCode(LocalLotteryEnum lottery)
        {
            var r = "";
            switch (lottery)
            {
                case LocalLotteryEnum.重庆时时彩: r = "cqssc"; break;
                case LocalLotteryEnum.新疆时时彩: r = "xjssc"; break;
                case LocalLotteryEnum.天津时时彩: r = "tjssc"; break;
                case LocalLotteryEnum.极速时时彩: r = "jsssc"; break;
                case LocalLotteryEnum.澳洲5: r = "azxy5"; break;
                case LocalLotteryEnum.北京pk10: r = "bjpk10"; break;
                case LocalLotteryEnum.极速赛车: r = "jssc"; break;
                case LocalLotteryEnum.极速飞艇: r = "jsft"; break;
                case LocalLotteryEnum.幸运飞艇: r = "mlaft"; break;
                case LocalLotteryEnum.澳洲10: r = "azxy10"; break;
                case LocalLotteryEnum.吉林快三: r = "jlk3"; break;
                case LocalLotteryEnum.江苏快三: r = "jsk3"; break;
                case LocalLotteryEnum.极速快三: r = "jsk3"; break;
                default:
                    break;
            }
            return r;
        }

        /// <summary>
        /// Only a doubled digit from "11" to "66" is recognized. For example, "33" gives "ETH@3",
        /// and any other input gives "ETH@" with nothing after it.
        /// </summary>
        internal static string GetPlay二同号(string planBettingNum)
        {
            var dm = "";
            switch (planBettingNum)
            {
                case "11": dm = "1"; break;
                case "22": dm = "2"; break;
                case "33": dm = "3"; break;
                case "44": dm = "4"; break;
                case "55": dm = "5"; break;
                case "66": dm = "6"; break;
                default:
                    break;
            }
            return "ETH@" + dm;
        }

        /// <summary>
        /// 冠/亚/季 map to ranks 1 to 3, and the numbers "1" to "10" map to themselves. An unknown
        /// value gives "BN@" + hao.
        /// </summary>
        internal static string GetPlay(string jun, string hao)
        {
            var wei = "";
            switch (jun)
            {
                case "冠": wei = "1"; break;
                case "亚": wei = "2"; break;
                case "季": wei = "3"; break;
                case "1": wei = "1"; break;
                case "2": wei = "2"; break;
                case "3": wei = "3"; break;
                case "4": wei = "4"; break;
                case "5": wei = "5"; break;
                case "6": wei = "6"; break;
                case "7": wei = "7"; break;
                case "8": wei = "8"; break;
                case "9": wei = "9"; break;
                case "10": wei = "10"; break;
                default:
                    break;
            }
            return "BN" + wei + "@" + hao;
        }

        /// <summary>
        /// Unlike GetPlay, a label other than 冠/亚/季 passes through unchanged as the position. For
        /// example, jun "4" with dxds "双" gives "BL4@D".
        /// </summary>
        internal static string GetPlayDXDS(string jun, string dxds)
        {
            var wei = "";
            switch (jun)
            {
                case "冠": wei = "1"; break;
                case "亚": wei = "2"; break;
                case "季": wei = "3"; break;
                default:
                    wei = jun;
                    break;
            }
            var play = DXDS(dxds);
            return "BL" + wei + "@" + play;
        }

        /// <summary>
        /// Expands a label into the comma-joined numbers it covers, within 1 to 10. Unknown labels
        /// give an empty string.
        /// </summary>
        internal static string GetPlayDXDSH(string dxds)
        {
            var r = "";
            switch (dxds)
            {
                case "大": r = "6,7,8,9,10"; break;
                case "小": r = "1,2,3,4,5"; break;
                case "单": r = "1,3,5,7,9"; break;
                case "双": r = "2,4,6,8,10"; break;
                default:
                    break;
            }
            return r;
        }

        /// <summary>
        /// The position comes from X位 and the selection from DXDS, so 十 and 大 give "BL2@A". Either
        /// piece may be empty.
        /// </summary>
        internal static string GetPlayDXDSssc(string wei, string dxds)
        {
            var x位 = X位(wei);
            var play = DXDS(dxds);
            return "BL" + x位 + "@" + play;
        }

        /// <summary>
        /// hao is appended as given, so 个 with "7" gives "BN1@7".
        /// </summary>
        internal static string GetPlayx位x码ssc(string wei, string hao)
        {
            var x位 = X位(wei);
            return "BN" + x位 + "@" + hao;
        }

        /// <summary>
        /// For example, 小 gives "SUM@B".
        /// </summary>
        internal static string Get总和DXDS(string planBettingNum)
        {
            var dxds = DXDS(planBettingNum);
            return "SUM@" + dxds;
        }

        /// <summary>
        /// Maps the digit-place labels to positions 1 to 5, counting up from 个. Any other label
        /// gives an empty string.
        /// </summary>
        private static string X位(string wei)
        {
            var r = "";
            switch (wei)
            {
                case "个": r = "1"; break;
                case "十": r = "2"; break;
                case "百": r = "3"; break;
                case "千": r = "4"; break;
                case "万": r = "5"; break;
                default:
                    break;
            }
            return r;
        }

        /// <summary>
        /// Maps the four labels to the letters A to D. The same letters are used in both BL and SUM
        /// plays.
        /// </summary>
        private static string DXDS(string dxds)
        {
            var r = "";
            switch (dxds)
            {
                case "大": r = "A"; break;
                case "小": r = "B"; break;
                case "单": r = "C"; break;
                case "双": r = "D"; break;
                default:
                    break;
            }
            return r;
        }
    }
}
