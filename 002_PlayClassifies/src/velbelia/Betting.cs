/*
 * Static helpers that turn a plan's bet value into the text a site expects for each velbelia play
 * type. Positional plays end in GetDWD, which places a digit string into one of five
 * comma-separated slots. Other plays map a word such as 大, 单 or 龙 to a fixed code, take the
 * complement of the planned codes, or expand per-place codes into every combination through
 * BettingTools.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.velbelia
{
    internal static class Betting
    {
        public static string GetZHDS(string str)
        {
            // Only the exact text 单 gives 3; 双 and any other input, including an empty string,
            // give 4.
            if (str == "单")
            {
                return "3";
            }
            return "4";
        }

        public static string GetZHDX(string str)
        {
            // Likewise, only 大 gives 1, and every other input gives 2.
            if (str == "大")
            {
                return "1";
            }
            return "2";
        }

        public static string GetSHJH(string planBettingNum, string wei)
        {
            // Complement play: the digits not in the plan are the ones bet. Except keeps allCodes
            // order and drops repeats, so plan 0123456 on 个 yields 789 and then ,,,,789.
            // Characters that are not digits are ignored.
            char[] allCodes = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            char[] planCodes = planBettingNum.ToCharArray();
            List<char> rest = allCodes.Except(planCodes).ToList();
            string str = "";
            rest.ForEach(c => str += c.ToString());
            return GetDWD(str, wei);
        }

        internal static string GetXVSX龙虎(string planBettingNum, string pair)
        {
            // Any value other than 龙 takes the second code of the pair. An unlisted pair returns
            // an empty string.
            bool isDragon = planBettingNum == "龙";
            switch (pair)
            {
                case "1VS10": return isDragon ? "0" : "1";
                case "2VS9": return isDragon ? "2" : "3";
                case "3VS8": return isDragon ? "4" : "5";
                case "4VS7": return isDragon ? "6" : "7";
                case "5VS6": return isDragon ? "8" : "9";
                default: return "";
            }
        }

        internal static string GetX军杀X码(string planBettingNum)
        {
            // Codes must match these two-digit forms exactly, so a plan entry 1 removes nothing.
            // Because 10 is listed first, plan 01,02 gives 10,03,04,05,06,07,08,09, including the
            // trailing comma.
            string[] allCodes = { "10", "01", "02", "03", "04", "05", "06", "07", "08", "09" };
            string[] planCodes = planBettingNum.Split(',');
            List<string> rest = allCodes.Except(planCodes).ToList();
            string str = "";
            rest.ForEach(c => str = str + c + ",");
            return str;
        }

        internal static string Get前x名x注(string planBettingNum)
        {
            string[] places = planBettingNum.Split(',');
            var lists = new List<List<string>>();
            foreach (string place in places)
            {
                var codes = new List<string>();
                string rest = place;
                // A place string is read as single digits, except that a trailing 10 is taken as
                // one code. So 310 becomes 10 and 3, while a 10 that is not at the end splits into
                // 1 and 0.
                if (rest.EndsWith("10"))
                {
                    rest = rest.Remove(rest.Length - 2);
                    codes.Add("10");
                }
                foreach (char c in rest)
                {
                    codes.Add(c.ToString());
                }
                lists.Add(codes);
            }
            // A fresh BettingTools is needed for each call because it accumulates results in an
            // instance field. Plan 12,310 gives the lists [1,2] and [10,3], and the result 1 10,1
            // 3,2 10,2 3.
            BettingTools tools = new BettingTools();
            return tools.GetCombination(lists);
        }

        internal static string GetX军大小单双(string planBettingNum)
        {
            switch (planBettingNum)
            {
                // Unknown words give an empty string.
                case "大": return "9";
                case "小": return "1";
                case "单": return "3";
                case "双": return "2";
                default: return "";
            }
        }

        internal static string GetX号车位置(string planBettingNum)
        {
            // The plan lists the positions separated by spaces; the site takes them comma-separated.
            return string.Join(",", planBettingNum.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        internal static string GetX军X胆(string planBettingNum)
        {
            return planBettingNum;
        }

        /// <summary>
        /// 单 selects the odd digits and anything else selects the even digits, so five digits are
        /// always placed in the chosen slot.
        /// </summary>
        public static string GetDWDDS(string str, string wei)
        {
            if (str == "单")
            {
                return GetDWD("13579", wei);
            }
            return GetDWD("02468", wei);
        }

        public static string GetDWDDX(string str, string wei)
        {
            if (str == "大")
            {
                return GetDWD("56789", wei);
            }
            return GetDWD("01234", wei);
        }

        internal static string GetZXFS(string planBettingNum)
        {
            return planBettingNum;
        }

        internal static string GetZXDS(string planBettingNum)
        {
            // Single-entry groups are sent with $ in place of each space, so 123 456 becomes
            // 123$456.
            return planBettingNum.Replace(' ', '$');
        }

        public static string GetDWD(string str, string wei)
        {
            // There are five comma-separated slots ordered 万,千,百,十,个; for example, 13579 on 百
            // gives ,,13579,,. An unknown position returns an empty string.
            switch (wei)
            {
                case "个": return ",,,," + str;
                case "十": return ",,," + str + ",";
                case "百": return ",," + str + ",,";
                case "千": return "," + str + ",,,";
                case "万": return str + ",,,,";
                default: return "";
            }
        }
    }
}
