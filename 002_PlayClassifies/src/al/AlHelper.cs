/*
 * Turns local lottery and play values into the key strings the al site orders use. GetGameCode
 * picks the game. The other methods build play keys from a position part and a number or 大小单双
 * part. The PK10 keys start with "ip_30" and the 时时彩 keys start with "ip_10". The al play classes
 * call these methods and pair each key with a stake. Any unrecognised input falls through its
 * switch, leaving that part of the key empty instead of throwing.
 */
namespace PlayClassifies.al
{
    class AlHelper
    {
        /// <summary>
        /// Only the listed lotteries have a code. Every other member, such as 黑龙江时时彩 or 极速飞艇,
        /// returns an empty string, so callers get "" rather than an exception.
        /// </summary>
        internal static string GetGameCode(LocalLotteryEnum lottery)
        {
            switch (lottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                    return "2";
                case LocalLotteryEnum.天津时时彩:
                    return "440";
                case LocalLotteryEnum.新疆时时彩:
                    return "159";
                case LocalLotteryEnum.阿理罗马时时彩:
                    return "46";
                case LocalLotteryEnum.阿理极速时时彩:
                    return "250";
                case LocalLotteryEnum.幸运飞艇:
                    return "171";
                case LocalLotteryEnum.北京pk10:
                    return "51";
                case LocalLotteryEnum.阿理88赛马:
                    return "260";
                case LocalLotteryEnum.阿理快乐赛车:
                    return "390";
                case LocalLotteryEnum.阿理威尼斯赛艇:
                    return "210";
                case LocalLotteryEnum.阿理极速赛车:
                    return "240";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the 总和 key by appending a code to "ip_10", so "大" gives "ip_109" and "双" gives
        /// "ip_1012". Any other text gives just "ip_10".
        /// </summary>
        internal static string GetZHDXDS(string dxds)
        {
            var j = "";
            switch (dxds)
            {
                case "大":
                    j = "9";
                    break;
                case "小":
                    j = "10";
                    break;
                case "单":
                    j = "11";
                    break;
                case "双":
                    j = "12";
                    break;
            }
            return $"ip_10{j}";
        }
        /// <summary>
        /// Builds the 冠亚和值 key in the same way under the "ip_30" prefix. For example, "小" gives
        /// "ip_3018".
        /// </summary>
        internal static string GetPlayGYH(string dxds)
        {
            var j = "";
            switch (dxds)
            {
                case "大":
                    j = "17";
                    break;
                case "小":
                    j = "18";
                    break;
                case "单":
                    j = "19";
                    break;
                case "双":
                    j = "20";
                    break;
            }
            return $"ip_30{j}";
        }
        /// <summary>
        /// Returns the five positions, out of 1 to 10, that a 大小单双 word selects, as a comma list:
        /// "大" gives the upper five and "单" the odd ones. Unknown text returns "", which splits
        /// into one empty position.
        /// </summary>
        internal static string GetPlayDXDSH(string dxds)
        {
            var num = "";
            switch (dxds)
            {
                case "大":
                    num = "6,7,8,9,10";
                    break;
                case "小":
                    num = "1,2,3,4,5";
                    break;
                case "单":
                    num = "1,3,5,7,9";
                    break;
                case "双":
                    num = "2,4,6,8,10";
                    break;
            }
            return num;
        }
        /// <summary>
        /// Combines a two-digit position code with a two-digit side code as "ip_30{m}_30{j}". 冠/亚/季
        /// are aliases of "1", "2" and "3", so ("亚", "龙") and ("2", "龙") both give "ip_3002_3015".
        /// The position must arrive without a leading zero, because "01" matches no case.
        /// </summary>
        internal static string GetPlayDXDSPK10(string jun, string dxds)
        {
            string m = "";
            switch (jun)
            {
                case "冠":
                    m = "01";
                    break;
                case "亚":
                    m = "02";
                    break;
                case "季":
                    m = "03";
                    break;
                case "1":
                    m = "01";
                    break;
                case "2":
                    m = "02";
                    break;
                case "3":
                    m = "03";
                    break;
                case "4":
                    m = "04";
                    break;
                case "5":
                    m = "05";
                    break;
                case "6":
                    m = "06";
                    break;
                case "7":
                    m = "07";
                    break;
                case "8":
                    m = "08";
                    break;
                case "9":
                    m = "09";
                    break;
                case "10":
                    m = "10";
                    break;
            }
            string j = "";
            switch (dxds)
            {
                case "大":
                    j = "11";
                    break;
                case "小":
                    j = "12";
                    break;
                case "单":
                    j = "13";
                    break;
                case "双":
                    j = "14";
                    break;
                case "龙":
                    j = "15";
                    break;
                case "虎":
                    j = "16";
                    break;
            }
            return $"ip_30{m}_30{j}";
        }
        /// <summary>
        /// The 时时彩 counterpart of GetPlayDXDSPK10. 个 through 万 map to "00" through "04", and the
        /// sides map to "05" through "08". For example, ("百", "单") gives "ip_1002_1007".
        /// </summary>
        internal static string GetPlayDXDSSSC(string wei, string dxds)
        {
            string m = "";
            switch (wei)
            {
                case "个":
                    m = "00";
                    break;
                case "十":
                    m = "01";
                    break;
                case "百":
                    m = "02";
                    break;
                case "千":
                    m = "03";
                    break;
                case "万":
                    m = "04";
                    break;
            }
            string j = "";
            switch (dxds)
            {
                case "大":
                    j = "05";
                    break;
                case "小":
                    j = "06";
                    break;
                case "单":
                    j = "07";
                    break;
                case "双":
                    j = "08";
                    break;
            }
            return $"ip_10{m}_10{j}";
        }
        /// <summary>
        /// Only the position is encoded. hao is appended as given, so ("3", "7") gives "ip_3003_7".
        /// This is why callers strip leading zeros from numbers such as "07" before calling.
        /// </summary>
        internal static string GetPlayPK10(string jun, string hao)
        {
            string m = "";
            switch (jun)
            {
                case "冠":
                    m = "01";
                    break;
                case "亚":
                    m = "02";
                    break;
                case "季":
                    m = "03";
                    break;
                case "1":
                    m = "01";
                    break;
                case "2":
                    m = "02";
                    break;
                case "3":
                    m = "03";
                    break;
                case "4":
                    m = "04";
                    break;
                case "5":
                    m = "05";
                    break;
                case "6":
                    m = "06";
                    break;
                case "7":
                    m = "07";
                    break;
                case "8":
                    m = "08";
                    break;
                case "9":
                    m = "09";
                    break;
                case "10":
                    m = "10";
                    break;
            }
            return $"ip_30{m}_{hao}";
        }
        /// <summary>
        /// Same shape as GetPlayPK10 for a 时时彩 digit position. For example, ("千", "5") gives
        /// "ip_1003_5".
        /// </summary>
        internal static string GetPlaySSC(string wei, string hao)
        {
            string m = "";
            switch (wei)
            {
                case "个":
                    m = "00";
                    break;
                case "十":
                    m = "01";
                    break;
                case "百":
                    m = "02";
                    break;
                case "千":
                    m = "03";
                    break;
                case "万":
                    m = "04";
                    break;
            }
            return $"ip_10{m}_{hao}";
        }


    }
}
