/*
 * Turns parsed plan numbers into bet strings and maps lotteries to path names. Digit plays use
 * five comma-separated slots in 万,千,百,十,个 order. 11-choose-5 plays use three slots in 万,千,百 order.
 * Rank plays use entries of the form label, number, 1, joined by '|'. The internal helpers choose
 * a digit set or a label and then delegate to GetX位X码, Get十一选五X位X码 or the private GetX军X胆.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayClassifies.jx.时时彩;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.jx
{
    public class jxHelper
    {
        /// <summary>
        /// Lotteries without a case, such as 老腾讯分分彩, get an empty string.
        /// </summary>
        public static string GetLotteryWebPathName(LocalLotteryEnum lottery)
        {
            string web = "";
            switch (lottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                    web = "ChongQing"; break;
                case LocalLotteryEnum.新腾讯分分彩:
                    web = "QQ"; break;
                case LocalLotteryEnum.黑龙江时时彩:
                    web = "HLJSSC"; break;
                case LocalLotteryEnum.新疆时时彩:
                    web = "Xinjiang"; break;
                case LocalLotteryEnum.天津时时彩:
                    web = "Tianjin"; break;
                case LocalLotteryEnum.意大利pk10:
                    web = "ItalyPK10"; break;
                case LocalLotteryEnum.德国pk10:
                    web = "DePK10"; break;
                case LocalLotteryEnum.北京pk10:
                    web = "BeijingPK10"; break;
                case LocalLotteryEnum.幸运飞艇:
                    web = "LKAPK10"; break;
                case LocalLotteryEnum.江苏快三:
                    web = "JiangSuKuaiSan"; break;
                case LocalLotteryEnum.法国五分快三:
                    web = "FRKS"; break;
                case LocalLotteryEnum.广东十一选五:
                    web = "GDSelectFive"; break;
                case LocalLotteryEnum.山东十一选五:
                    web = "SDSelectFive"; break;
                default:
                    break;
            }
            return web;
        }

        /// <summary>
        /// jun is matched by its first character, and any other value leaves the result null.
        /// Example: ("03,10", "亚") gives "亚军 3 1|亚军 10 1".
        /// </summary>
        internal static string GetX军X胆(string planBettingNum, string jun)
        {
            string str = null;
            var num = planBettingNum.Split(',').ToList();
            switch (jun)
            {
                case "冠": str = GetX军X胆(str, num, "冠军"); break;
                case "亚": str = GetX军X胆(str, num, "亚军"); break;
                case "季": str = GetX军X胆(str, num, "季军"); break;
            }
            return str;
        }
        /// <summary>
        /// Only ranks 4 to 10 get a label. Any other rank leaves the label empty, so each entry
        /// then starts with a space.
        /// </summary>
        internal static string Get第X名X码(string planBettingNum, string rank)
        {
            string str = null;
            var num = planBettingNum.Split(',').ToList();

            var name = "";
            switch (rank)
            {
                case "4": name = "第四名"; break;
                case "5": name = "第五名"; break;
                case "6": name = "第六名"; break;
                case "7": name = "第七名"; break;
                case "8": name = "第八名"; break;
                case "9": name = "第九名"; break;
                case "10": name = "第十名"; break;
            }
            str = GetX军X胆(str, num, name);
            return str;
        }
        /// <summary>
        /// The rank text itself becomes the label, with no translation.
        /// </summary>
        internal static string GetX名大小or单双(string planBettingNum, string rank)
        {
            string str = null;
            var num = planBettingNum.Split(',').ToList();
            str = GetX军X胆(str, num, rank);
            return str;
        }
        /// <summary>
        /// Callers pass null as value, which concatenation treats as empty. Each number loses its
        /// leading zeros and is written as name, number, 1, with '|' between entries. An all-zero
        /// number such as "00" becomes empty. Split always yields at least one item, so an empty
        /// planBettingNum still gives one entry.
        /// </summary>
        private static string GetX军X胆(string value, List<string> num, string name)
        {
            for (var i = 0; i < num.Count(); i++)
            {
                value += name + " " + num[i].ToString().TrimStart('0') + " 1";
                if (i < num.Count() - 1) value += "|";
            }
            return value;
        }

        /// <summary>
        /// Any value other than 单 is treated as even and gets 0,2,4,6,8.
        /// </summary>
        internal static string GetDWDDS(string str, string wei)
        {
            if (str == "单")
                return GetX位X码("13579", wei);
            else
                return GetX位X码("02468", wei);
        }

        /// <summary>
        /// Any value other than 大 gets the small digits 0 to 4.
        /// </summary>
        internal static string GetDWDDX(string str, string wei)
        {
            if (str == "大")
                return GetX位X码("56789", wei);
            else
                return GetX位X码("01234", wei);
        }

        /// <summary>
        /// The digit set goes into the slot for wei, with the slots in 万,千,百,十,个 order. So ("135",
        /// "十") gives ",,,135,", and an unknown position gives an empty string.
        /// </summary>
        internal static string GetX位X码(string str, string wei)
        {
            string value = "";
            switch (wei)
            {
                case "个":
                    value = ",,,," + str;
                    break;
                case "十":
                    value = ",,," + str + ",";
                    break;
                case "百":
                    value = ",," + str + ",,";
                    break;
                case "千":
                    value = "," + str + ",,,";
                    break;
                case "万":
                    value = str + ",,,,";
                    break;
            }
            return value;
        }

        /// <summary>
        /// Three slots in 万,千,百 order: (" 1 3", "千") gives ", 1 3,". An unknown position gives an
        /// empty string.
        /// </summary>
        internal static string Get十一选五X位X码(string str, string x位)
        {
            string value = "";
            switch (x位)
            {
                case "百":
                    value = ",," + str;
                    break;
                case "千":
                    value = "," + str + ",";
                    break;
                case "万":
                    value = str + ",,";
                    break;
            }
            return value;
        }

        /// <summary>
        /// These lists start with a space and separate two-digit numbers by spaces, unlike the
        /// digit strings used for five-slot plays. An unknown kind or position gives an empty
        /// string.
        /// </summary>
        internal static string Get十一选五X位大小or单双(string str, string wei)
        {
            string value = "";
            switch (str)
            {
                case "大":
                    value = Get十一选五X位X码(" 6 7 8 9 10 11", wei);
                    break;
                case "小":
                    value = Get十一选五X位X码(" 1 2 3 4 5", wei);
                    break;
                case "单":
                    value = Get十一选五X位X码(" 1 3 5 7 9 11", wei);
                    break;
                case "双":
                    value = Get十一选五X位X码(" 2 4 6 8 10", wei);
                    break;
            }
            return value;
        }

        /// <summary>
        /// There is no fallback here, unlike GetDWDDS and GetDWDDX: a value other than the four
        /// kinds gives an empty string.
        /// </summary>
        internal static string X位大小or单双(string str, string wei)
        {
            string value = "";
            switch (str)
            {
                case "大":
                    value = GetX位X码("56789", wei);
                    break;
                case "小":
                    value = GetX位X码("01234", wei);
                    break;
                case "单":
                    value = GetX位X码("13579", wei);
                    break;
                case "双":
                    value = GetX位X码("02468", wei);
                    break;
            }
            return value;
        }

        /// <summary>
        /// The same numbers go into all five slots: "7" gives "7,7,7,7,7".
        /// </summary>
        internal static string get五星独胆(string planBettingNum)
        {
            return planBettingNum + ","
                + planBettingNum + ","
                + planBettingNum + ","
                + planBettingNum + ","
                + planBettingNum;
        }
        /// <summary>
        /// Fills three adjacent slots: ("5", "中") gives ",5,5,5,". Any other position gives an
        /// empty string.
        /// </summary>
        internal static string get前中后三定X码(string planBettingNum, string 前中后)
        {
            string value = "";
            switch (前中后)
            {
                case "前":
                    value = planBettingNum + ","
                              + planBettingNum + ","
                              + planBettingNum
                              + ",,";
                    break;
                case "中":
                    value = "," + planBettingNum + ","
                              + planBettingNum + ","
                              + planBettingNum + ",";
                    break;
                case "后":
                    value = ",,"
                              + planBettingNum + ","
                              + planBettingNum + ","
                              + planBettingNum;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Removes every character of planBettingNum from 0 to 9 and bets the remaining digits in
        /// one slot. For example, ("37", "个") gives ",,,,01245689". A repeated or non-digit
        /// character removes nothing more.
        /// </summary>
        internal static string Get杀号(string planBettingNum, string x位)
        {
            var start = "0123456789";
            foreach (var num in planBettingNum.ToArray())
            {
                start = start.Replace(num.ToString(), "");
            }
            return GetX位X码(start, x位);
        }
    }
}
