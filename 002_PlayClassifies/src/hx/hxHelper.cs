/*
 * Turns plan numbers and play types into the bet-code strings, description strings and numeric
 * method and menu ids that a betting request is built from. The bet-code builders place '&'-joined
 * numbers into one slot of a '|'-separated row. The description builders write a bracketed play
 * label followed by comma-separated positions, with '-' for empty ones. The id lookups map a
 * LocalLotteryEnum plus a play type, and sometimes a position, to fixed ids; the group, direct and
 * any-choice plans each return a list of two ids. Smaller helpers expand 大/小/单/双 into number sets,
 * convert names and numerals to numbers, take the complement of a number list and count
 * combinations; all methods are static and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.hx
{
    internal class hxHelper
    {
        /// <summary>
        /// Joins every character of planBettingNum with '&amp;' and puts the result in one of five
        /// '|'-separated slots, with 万 first and 个 last. For example "135" with 十 gives
        /// "|||1&amp;3&amp;5|", and with 万 gives "1&amp;3&amp;5||||". Any position other than the
        /// five listed throws NotImplementedException.
        /// </summary>
        internal static string GetBetCodex位x码(string planBettingNum, string x位)
        {
            string code = "";
            string num = "";
            // Each character, not each number, becomes an entry, so the input must be a run of
            // single digits such as the output of GetPlanNumber1. "09" would give the two entries
            // "0&9".
            planBettingNum.ToList().ForEach(i => num = num + i + "&");
            // Drops the trailing '&'. An empty planBettingNum leaves num empty, so Remove(-1)
            // throws ArgumentOutOfRangeException.
            num = num.Remove(num.Length - 1);
            switch (x位)
            {
                case "个": code = "||||" + num; break;
                case "十": code = "|||" + num + "|"; break;
                case "百": code = "||" + num + "||"; break;
                case "千": code = "|" + num + "|||"; break;
                case "万": code = num + "||||"; break;
                default: throw new NotImplementedException();
            }

            return code;
        }

        /// <summary>
        /// Builds a three-slot row for the 11-pick-5 positional play. Spaces in planBettingNum
        /// become '&amp;', so "01 05" with 千 gives "|01&amp;05|". Only 万, 千 and 百 are handled; any
        /// other position returns an empty string instead of throwing.
        /// </summary>
        internal static string GetBetCode11p5DWD(string planBettingNum, string x位)
        {
            string code = "";
            switch (x位)
            {
                case "万": code = planBettingNum.Replace(' ', '&') + "||"; break;
                case "千": code = "|" + planBettingNum.Replace(' ', '&') + "|"; break;
                case "百": code = "||" + planBettingNum.Replace(' ', '&'); break;
                default: break;
            }

            return code;
        }

        /// <summary>
        /// Builds a five-slot row for the 1–10 position play. 大/小/单/双 are first expanded to
        /// two-digit numbers, and the numbers are then joined with '&amp;'. For example x名 "7" with
        /// "大" gives "06 07 08 09 10", then "06,07,08,09,10", and finally
        /// "|06&amp;07&amp;08&amp;09&amp;10|||".
        /// </summary>
        internal static string GetBetCodeX军X胆orX名X码(string planBettingNum, string x名)
        {
            // The spaces become commas here, and the switch below turns the commas into '&'. As a
            // result, input that is already comma-separated is handled the same way as
            // space-separated input.
            planBettingNum = GetPlanNumber0(planBettingNum).Replace(' ', ',');

            // Folds positions 6–10 onto slots 1–5, because each half uses its own five-slot row
            // and GetMethodId picks the half. A non-numeric x名 throws FormatException. A value
            // above 10, such as 11, folds to 6 and then reaches the throwing default.
            if (Int32.Parse(x名) > 5) x名 = (Int32.Parse(x名) - 5).ToString();

            string code = "";

            switch (x名)
            {
                case "1": code = planBettingNum.Replace(',', '&') + "||||"; break;
                case "2": code = "|" + planBettingNum.Replace(',', '&') + "|||"; break;
                case "3": code = "||" + planBettingNum.Replace(',', '&') + "||"; break;
                case "4": code = "|||" + planBettingNum.Replace(',', '&') + "|"; break;
                case "5": code = "||||" + planBettingNum.Replace(',', '&'); break;
                default: throw new NotImplementedException();
            }

            return code;
        }

        /// <summary>
        /// Splits planBettingNum into single characters joined by '&amp;', so "123" gives
        /// "1&amp;2&amp;3". An empty string throws in Remove, in the same way as GetBetCodex位x码.
        /// </summary>
        internal static string GetBetCode前中后三组X复式(string planBettingNum)
        {
            string num = "";
            planBettingNum.ToList().ForEach(i => num = num + i + "&");
            num = num.Remove(num.Length - 1);
            return num;
        }

        /// <summary>
        /// Turns spaces into '&amp;' and trims any trailing '&amp;' left by a trailing space, so
        /// "12 34 " gives "12&amp;34". Leading or doubled spaces still produce empty entries.
        /// </summary>
        internal static string GetBetCode前or后二单式(string planBettingNum)
        {
            return planBettingNum.Replace(' ', '&').TrimEnd('&');
        }

        /// <summary>
        /// A comma marks the two-position compound form. Each side is split per character and the
        /// two sides are joined by '|', so "12,345" gives "1&amp;2|3&amp;4&amp;5". Only the first
        /// two comma parts are used. Input without a comma goes through the single form unchanged
        /// apart from its separators.
        /// </summary>
        internal static string GetBetCode前or后二单复式(string planBettingNum)
        {
            if (planBettingNum.Contains(","))
            {
                string[] _planBettingNum = planBettingNum.Split(',');
                return GetBetCode前中后三组X复式(_planBettingNum[0]) + "|" + GetBetCode前中后三组X复式(_planBettingNum[1]);
            }
            else
            {
                return GetBetCode前or后二单式(planBettingNum);
            }
        }

        /// <summary>
        /// Chooses the description builder by play type. x位 has a different meaning for each play:
        /// a position name, a group label, a position number or a Chinese count. _前中后 and _单复式 are
        /// read only by the 前or后二单复式 branch. An unlisted WF value throws NotImplementedException.
        /// </summary>
        internal static string GetDesc(WF wf, string x位, string _前中后, string _单复式, string planBettingNum)
        {
            string betDesc = "";
            switch (wf)
            {
                case WF.DWD:
                    // The two-argument GetBettingDesc returns object, and String.Format turns it
                    // into text through ToString.
                    betDesc = String.Format("[定位胆_定位胆]{0}", GetBettingDesc(planBettingNum, x位));
                    break;
                case WF.前中后组X复式:
                    // The label always reads 前三码, and x位 fills in the group name. For example x位
                    // "三" with "123" gives "[前三码_组三]1,2,3".
                    betDesc = String.Format("[前三码_组{0}]{1}", x位, GetBettingDesc(planBettingNum));
                    break;
                case WF.前or后二单复式:
                    betDesc = GetBettingDesc(planBettingNum, _前中后, x位, _单复式);
                    break;
                case WF.X军X胆orX名X码:
                    betDesc = GetBettingDescX军X胆orX名X码(planBettingNum, x位);
                    break;
                case WF.任选XX码:
                    betDesc = GetBettingDesc任选XX码(planBettingNum, x位);
                    break;
                case WF.十一选五X位X码:
                    betDesc = GetBettingDesc十一选五X位X码(planBettingNum, x位);
                    break;
                default: throw new NotImplementedException();
            }

            return betDesc;
        }

        /// <summary>
        /// Labels the two-position direct play with its front/back side and single/compound form.
        /// The compound form gets ",-,-,-" appended to fill the three remaining positions of a
        /// five-position row. For example 单, 前 and "12" give "[二码_前二(单式)]12". _x位 does not affect
        /// the result.
        /// </summary>
        private static string GetBettingDesc(string planBettingNum, string _前中后, string _x位, string _单复式)
        {
            string desc = "";

            if (_单复式 == "单")
                desc = "[二码_" + _前中后 + "二(" + _单复式 + "式)]" + planBettingNum;
            else
                desc = "[二码_" + _前中后 + "二(" + _单复式 + "式)]" + planBettingNum + ",-,-,-";

            return desc;
        }

        /// <summary>
        /// Places num into one of five comma-separated positions and fills the others with '-'. For
        /// example 百 with "3" gives "-,-,3,-,-". Unknown positions throw NotImplementedException.
        /// </summary>
        private static object GetBettingDesc(string num, string xWei)
        {
            string betDesc = "";
            switch (xWei)
            {
                case "个": betDesc = "-,-,-,-," + num; break;
                case "十": betDesc = "-,-,-," + num + ",-"; break;
                case "百": betDesc = "-,-," + num + ",-,-"; break;
                case "千": betDesc = "-," + num + ",-,-,-"; break;
                case "万": betDesc = num + ",-,-,-,-"; break;
                default: throw new NotImplementedException();
            }

            return betDesc;
        }

        /// <summary>
        /// Describes a bet on one of ten positions. The label says whether the position is in the
        /// 1–5 or the 6–10 half, but the row always has all ten slots. For example "7" with "01"
        /// gives "[定位胆_6～10位定位胆]-,-,-,-,-,-,01,-,-,-". Unlike the bet-code builder, this does not
        /// fold the position and does not expand 大/小/单/双.
        /// </summary>
        private static string GetBettingDescX军X胆orX名X码(string planBettingNum, string x位)
        {
            string place = "";
            string betDesc = "";

            // Int32.Parse throws FormatException for a non-numeric position. A position above 10
            // sets the label but then matches no case, so the method returns an empty string
            // without the label.
            if (Int32.Parse(x位) > 5) place = "[定位胆_6～10位定位胆]";
            else place = "[定位胆_1～5位定位胆]";

            switch (x位)
            {
                case "1": betDesc = place + planBettingNum + ",-,-,-,-,-,-,-,-,-"; break;
                case "2": betDesc = place + "-," + planBettingNum + ",-,-,-,-,-,-,-,-"; break;
                case "3": betDesc = place + "-,-," + planBettingNum + ",-,-,-,-,-,-,-"; break;
                case "4": betDesc = place + "-,-,-," + planBettingNum + ",-,-,-,-,-,-"; break;
                case "5": betDesc = place + "-,-,-,-," + planBettingNum + ",-,-,-,-,-"; break;
                case "6": betDesc = place + "-,-,-,-,-," + planBettingNum + ",-,-,-,-"; break;
                case "7": betDesc = place + "-,-,-,-,-,-," + planBettingNum + ",-,-,-"; break;
                case "8": betDesc = place + "-,-,-,-,-,-,-," + planBettingNum + ",-,-"; break;
                case "9": betDesc = place + "-,-,-,-,-,-,-,-," + planBettingNum + ",-"; break;
                case "10": betDesc = place + "-,-,-,-,-,-,-,-,-," + planBettingNum; break;
                default: break;
            }

            return betDesc;
        }

        /// <summary>
        /// Labels the any-choice play by how many numbers must hit and turns spaces into commas.
        /// For example 二 with "01 05" gives "[任选复式_二中二]01,05". Any other count returns an empty
        /// string.
        /// </summary>
        private static string GetBettingDesc任选XX码(string planBettingNum, string x位)
        {
            string betDesc = "";
            switch (x位)
            {
                case "一": betDesc = "[任选复式_一中一]" + planBettingNum.Replace(' ', ','); break;
                case "二": betDesc = "[任选复式_二中二]" + planBettingNum.Replace(' ', ','); break;
                case "三": betDesc = "[任选复式_三中三]" + planBettingNum.Replace(' ', ','); break;
                case "四": betDesc = "[任选复式_四中四]" + planBettingNum.Replace(' ', ','); break;
                case "五": betDesc = "[任选复式_五中五]" + planBettingNum.Replace(' ', ','); break;
                default: break;
            }

            return betDesc;
        }

        /// <summary>
        /// Builds the five-position description for the 11-pick-5 positional play.
        /// GetBetCode11p5DWD only builds codes for 万, 千 and 百, whereas this method also describes 十
        /// and 个. An unknown position returns an empty string.
        /// </summary>
        private static string GetBettingDesc十一选五X位X码(string planBettingNum, string x位)
        {
            string betDesc = "";
            switch (x位)
            {
                case "万": betDesc = "[定位胆_定位胆]" + planBettingNum + ",-,-,-,-"; break;
                case "千": betDesc = "[定位胆_定位胆]-," + planBettingNum + ",-,-,-"; break;
                case "百": betDesc = "[定位胆_定位胆]-,-," + planBettingNum + ",-,-"; break;
                case "十": betDesc = "[定位胆_定位胆]-,-,-," + planBettingNum + ",-"; break;
                case "个": betDesc = "[定位胆_定位胆]-,-,-,-," + planBettingNum; break;
                default: break;
            }

            return betDesc;
        }

        /// <summary>
        /// Joins each character with a comma, so "123" gives "1,2,3". An empty num throws in
        /// Remove. The value is returned as object and is only used through String.Format.
        /// </summary>
        private static object GetBettingDesc(string num)
        {
            string desc = "";
            num.ToList().ForEach(i => desc = desc + i + ",");
            return desc.Remove(desc.Length - 1);
        }

        /// <summary>
        /// Returns a single method id. DWD and 十一选五X位X码 share the per-lottery table. X军X胆orX名X码
        /// uses the table that depends on position, where the default X位 of 0 selects the 1–5 half.
        /// Other play types throw NotImplementedException.
        /// </summary>
        internal static int GetMethodId(LocalLotteryEnum lottery, WF wf, int X位 = 0)
        {
            int id = 0;

            switch (wf)
            {
                case WF.DWD: id = GetMethodIdDWD(lottery); break;
                case WF.X军X胆orX名X码: id = GetMethodIdDWD(lottery, X位); break;
                case WF.十一选五X位X码: id = GetMethodIdDWD(lottery); break;
                default: throw new NotImplementedException();
            }

            return id;
        }

        /// <summary>
        /// Chooses between two ids for each lottery: positions above 5 take the first id, and
        /// positions 1–5, or 0, take the second. Lotteries other than the three listed throw
        /// NotImplementedException.
        /// </summary>
        private static int GetMethodIdDWD(LocalLotteryEnum lottery, int x位)
        {
            int id = 0;
            switch (lottery)
            {
                case LocalLotteryEnum.幸运飞艇: id = x位 > 5 ? 6363916 : 6363911; break;
                case LocalLotteryEnum.北京pk10: id = x位 > 5 ? 3110642 : 3110637; break;
                case LocalLotteryEnum.意大利pk10: id = x位 > 5 ? 6223442 : 6223437; break;
                default: throw new NotImplementedException();
            }

            return id;
        }

        /// <summary>
        /// Returns one fixed id per lottery. Lotteries that are not listed throw
        /// NotImplementedException instead of returning 0.
        /// </summary>
        private static int GetMethodIdDWD(LocalLotteryEnum lottery)
        {
            int id = 0;
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩: id = 190901; break;
                case LocalLotteryEnum.河内五分彩: id = 2394; break;
                case LocalLotteryEnum.重庆时时彩: id = 30; break;
                case LocalLotteryEnum.老腾讯分分彩: id = 6201030; break;
                case LocalLotteryEnum.腾讯五分彩: id = 6364672; break;
                case LocalLotteryEnum.广东十一选五: id = 347; break;
                case LocalLotteryEnum.山东十一选五: id = 230; break;
                case LocalLotteryEnum.江西十一选五: id = 313; break;
                default: throw new NotImplementedException();
            }

            return id;
        }

        /// <summary>
        /// Dispatches on group type first and then on front/middle/back. Every leaf returns a new
        /// list of two ids, or an empty list for a lottery it does not list. A 前中后 value outside
        /// the three cases leaves the list empty. A 组X value outside the two cases throws.
        /// </summary>
        internal static List<int> GetMethodId组选计划(LocalLotteryEnum lottery, 组X zuX, 前中后 qzh)
        {
            List<int> lisGou = new List<int>();
            switch (zuX)
            {
                case 组X.组三:
                    switch (qzh)
                    {
                        case 前中后.前: lisGou = retID组三前(lottery); break;
                        case 前中后.中: lisGou = retID组三中(lottery); break;
                        case 前中后.后: lisGou = retID组三后(lottery); break;
                    }
                    break;

                case 组X.组六:
                    switch (qzh)
                    {
                        case 前中后.前: lisGou = retID组六前(lottery); break;
                        case 前中后.中: lisGou = retID组六中(lottery); break;
                        case 前中后.后: lisGou = retID组六后(lottery); break;
                    }
                    break;
                default: throw new NotImplementedException();
            }
            return lisGou;
        }

        /// <summary>
        /// Each of the six group tables below returns two ids in a fixed order for each of the same
        /// five lotteries. Callers that read by index rely on that order.
        /// </summary>
        private static List<int> retID组三前(LocalLotteryEnum lottery)
        {
            List<int> lisGou = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisGou.Add(19036);
                    lisGou.Add(190301);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisGou.Add(2341);
                    lisGou.Add(2372);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisGou.Add(60);
                    lisGou.Add(8);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisGou.Add(338060);
                    lisGou.Add(6201008);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisGou.Add(399360);
                    lisGou.Add(6364652);
                    break;
                default: break;
            }
            return lisGou;
        }

        private static List<int> retID组三中(LocalLotteryEnum lottery)
        {
            List<int> lisGou = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisGou.Add(19044);
                    lisGou.Add(191901);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisGou.Add(2351);
                    lisGou.Add(2421);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisGou.Add(2231);
                    lisGou.Add(2293);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisGou.Add(338231);
                    lisGou.Add(6203293);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisGou.Add(399414);
                    lisGou.Add(6364883);
                    break;
                default: break;
            }
            return lisGou;
        }

        private static List<int> retID组三后(LocalLotteryEnum lottery)
        {
            List<int> lisGou = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisGou.Add(19048);
                    lisGou.Add(190401);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisGou.Add(2356);
                    lisGou.Add(2377);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisGou.Add(65);
                    lisGou.Add(13);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisGou.Add(338065);
                    lisGou.Add(6201013);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisGou.Add(399365);
                    lisGou.Add(6364657);
                    break;
                default: break;
            }
            return lisGou;
        }

        private static List<int> retID组六前(LocalLotteryEnum lottery)
        {
            List<int> lisGou = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisGou.Add(19037);
                    lisGou.Add(190302);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisGou.Add(2342);
                    lisGou.Add(2373);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisGou.Add(61);
                    lisGou.Add(9);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisGou.Add(338061);
                    lisGou.Add(6201009);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisGou.Add(399361);
                    lisGou.Add(6364653);
                    break;
                default: break;
            }
            return lisGou;
        }

        private static List<int> retID组六中(LocalLotteryEnum lottery)
        {
            List<int> lisGou = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisGou.Add(19046);
                    lisGou.Add(191902);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisGou.Add(2352);
                    lisGou.Add(2422);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisGou.Add(2232);
                    lisGou.Add(2294);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisGou.Add(338232);
                    lisGou.Add(6203294);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisGou.Add(399415);
                    lisGou.Add(6364884);
                    break;
                default: break;
            }
            return lisGou;
        }

        private static List<int> retID组六后(LocalLotteryEnum lottery)
        {
            List<int> lisGou = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisGou.Add(19049);
                    lisGou.Add(190402);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisGou.Add(2357);
                    lisGou.Add(2378);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisGou.Add(66);
                    lisGou.Add(14);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisGou.Add(338066);
                    lisGou.Add(6201014);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisGou.Add(399366);
                    lisGou.Add(6364658);
                    break;
                default: break;
            }
            return lisGou;
        }

        /// <summary>
        /// Chooses the direct-plan table by the strings "前"/"后" and "单"/"复". Unlike the group
        /// lookup, any other string falls through to an empty list rather than throwing.
        /// </summary>
        internal static List<int> GetMethodId直选计划(LocalLotteryEnum lottery, string _前后, string _单复)
        {
            List<int> lisMet = new List<int>();
            switch (_前后)
            {
                case "前":
                    switch (_单复)
                    {
                        case "单": lisMet = retID前单(lottery); break;
                        case "复": lisMet = retID前复(lottery); break;
                        default: break;
                    }
                    break;
                case "后":
                    switch (_单复)
                    {
                        case "单": lisMet = retID后单(lottery); break;
                        case "复": lisMet = retID后复(lottery); break;
                        default: break;
                    }
                    break;
                default: break;
            }
            return lisMet;
        }

        /// <summary>
        /// In each lottery, the single and compound tables for the same side share their second id.
        /// For example the 后 tables both end in 190702 for 河内一分彩, and the 前 tables both end in
        /// 190701. Only the first id differs.
        /// </summary>
        private static List<int> retID后复(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisMet.Add(19053);
                    lisMet.Add(190702);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisMet.Add(2362);
                    lisMet.Add(2387);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisMet.Add(75);
                    lisMet.Add(24);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisMet.Add(338075);
                    lisMet.Add(6201024);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisMet.Add(399374);
                    lisMet.Add(6364667);
                    break;
                default: break;
            }
            return lisMet;
        }

        private static List<int> retID后单(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisMet.Add(19054);
                    lisMet.Add(190702);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisMet.Add(2363);
                    lisMet.Add(2387);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisMet.Add(446);
                    lisMet.Add(24);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisMet.Add(338446);
                    lisMet.Add(6201024);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisMet.Add(399424);
                    lisMet.Add(6364667);
                    break;
                default: break;
            }
            return lisMet;
        }

        private static List<int> retID前复(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisMet.Add(19055);
                    lisMet.Add(190701);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisMet.Add(2364);
                    lisMet.Add(2386);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisMet.Add(73);
                    lisMet.Add(22);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisMet.Add(338073);
                    lisMet.Add(6201022);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisMet.Add(399373);
                    lisMet.Add(6364666);
                    break;
                default: break;
            }

            return lisMet;
        }

        private static List<int> retID前单(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩:
                    lisMet.Add(19056);
                    lisMet.Add(190701);
                    break;
                case LocalLotteryEnum.河内五分彩:
                    lisMet.Add(2365);
                    lisMet.Add(2386);
                    break;
                case LocalLotteryEnum.重庆时时彩:
                    lisMet.Add(445);
                    lisMet.Add(22);
                    break;
                case LocalLotteryEnum.老腾讯分分彩:
                    lisMet.Add(338445);
                    lisMet.Add(6201022);
                    break;
                case LocalLotteryEnum.腾讯五分彩:
                    lisMet.Add(399423);
                    lisMet.Add(6364666);
                    break;
                default: break;
            }
            return lisMet;
        }

        /// <summary>
        /// Chooses the any-choice table by a Chinese count from 一 to 五. Any other string gives an
        /// empty list. Only the three 11-pick-5 lotteries are listed in these tables, so every
        /// other lottery also gives an empty list.
        /// </summary>
        internal static List<int> GetMethodID任选(LocalLotteryEnum lottery, string 选X)
        {
            List<int> lisMet = new List<int>();
            switch (选X)
            {
                case "一": lisMet = RetID任选一(lottery); break;
                case "二": lisMet = RetID任选二(lottery); break;
                case "三": lisMet = RetID任选三(lottery); break;
                case "四": lisMet = RetID任选四(lottery); break;
                case "五": lisMet = RetID任选五(lottery); break;
                default: break;
            }
            return lisMet;
        }

        /// <summary>
        /// Returns the two ids in a fixed order, and this order is the same for all five any-choice
        /// tables.
        /// </summary>
        private static List<int> RetID任选一(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.广东十一选五:
                    lisMet.Add(322);
                    lisMet.Add(355);
                    break;
                case LocalLotteryEnum.山东十一选五:
                    lisMet.Add(195);
                    lisMet.Add(238);
                    break;
                case LocalLotteryEnum.江西十一选五:
                    lisMet.Add(276);
                    lisMet.Add(321);
                    break;
                default: break;
            }
            return lisMet;
        }

        private static List<int> RetID任选二(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.广东十一选五:
                    lisMet.Add(323);
                    lisMet.Add(357);
                    break;
                case LocalLotteryEnum.山东十一选五:
                    lisMet.Add(196);
                    lisMet.Add(240);
                    break;
                case LocalLotteryEnum.江西十一选五:
                    lisMet.Add(277);
                    lisMet.Add(323);
                    break;
                default: break;
            }
            return lisMet;
        }

        private static List<int> RetID任选三(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.广东十一选五:
                    lisMet.Add(324);
                    lisMet.Add(359);
                    break;
                case LocalLotteryEnum.山东十一选五:
                    lisMet.Add(197);
                    lisMet.Add(243);
                    break;
                case LocalLotteryEnum.江西十一选五:
                    lisMet.Add(278);
                    lisMet.Add(325);
                    break;
                default: break;
            }
            return lisMet;
        }

        private static List<int> RetID任选四(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.广东十一选五:
                    lisMet.Add(325);
                    lisMet.Add(361);
                    break;
                case LocalLotteryEnum.山东十一选五:
                    lisMet.Add(198);
                    lisMet.Add(246);
                    break;
                case LocalLotteryEnum.江西十一选五:
                    lisMet.Add(279);
                    lisMet.Add(327);
                    break;
                default: break;
            }
            return lisMet;
        }

        private static List<int> RetID任选五(LocalLotteryEnum lottery)
        {
            List<int> lisMet = new List<int>();
            switch (lottery)
            {
                case LocalLotteryEnum.广东十一选五:
                    lisMet.Add(326);
                    lisMet.Add(363);
                    break;
                case LocalLotteryEnum.山东十一选五:
                    lisMet.Add(199);
                    lisMet.Add(249);
                    break;
                case LocalLotteryEnum.江西十一选五:
                    lisMet.Add(280);
                    lisMet.Add(329);
                    break;
                default: break;
            }
            return lisMet;
        }

        /// <summary>
        /// Mirrors GetMethodId and uses the same play-type branches and the same position rule, but
        /// returns menu ids from its own tables.
        /// </summary>
        internal static int GetMenuid(LocalLotteryEnum lottery, WF wf, int X位 = 0)
        {
            int id = 0;

            switch (wf)
            {
                case WF.DWD: id = GetMenuIdDWD(lottery); break;
                case WF.X军X胆orX名X码: id = GetMenuIdDWD(lottery, X位); break;
                case WF.十一选五X位X码: id = GetMenuIdDWD(lottery); break;
                default: throw new NotImplementedException();
            }

            return id;
        }

        /// <summary>
        /// Uses the same position split as the method-id version: positions above 5 get the first
        /// id, and positions 1–5 or the default 0 get the second.
        /// </summary>
        private static int GetMenuIdDWD(LocalLotteryEnum lottery, int x位)
        {
            int id = 0;
            switch (lottery)
            {
                case LocalLotteryEnum.幸运飞艇: id = x位 > 5 ? 399012 : 399011; break;
                case LocalLotteryEnum.北京pk10: id = x位 > 5 ? 313024 : 313023; break;
                case LocalLotteryEnum.意大利pk10: id = x位 > 5 ? 347724 : 347723; break;
                default: throw new NotImplementedException();
            }

            return id;
        }

        /// <summary>
        /// Returns one fixed menu id per lottery. Lotteries that are not listed throw
        /// NotImplementedException.
        /// </summary>
        private static int GetMenuIdDWD(LocalLotteryEnum lottery)
        {
            int id = 0;
            switch (lottery)
            {
                case LocalLotteryEnum.河内一分彩: id = 19065; break;
                case LocalLotteryEnum.河内五分彩: id = 2376; break;
                case LocalLotteryEnum.重庆时时彩: id = 78; break;
                case LocalLotteryEnum.老腾讯分分彩: id = 338078; break;
                case LocalLotteryEnum.腾讯五分彩: id = 399376; break;
                case LocalLotteryEnum.广东十一选五: id = 319; break;
                case LocalLotteryEnum.山东十一选五: id = 190; break;
                case LocalLotteryEnum.江西十一选五: id = 273; break;
                default: throw new NotImplementedException();
            }

            return id;
        }

        /// <summary>
        /// Maps 冠, 亚 and 季 to "1", "2" and "3". Every other input, including a position that is
        /// already numeric, returns an empty string, so callers have to handle numeric positions on
        /// their own.
        /// </summary>
        internal static string getWei(string x位)
        {
            string str = "";
            if (x位 == "冠" || x位 == "亚" || x位 == "季")
            {
                switch (x位)
                {
                    case "冠": str = "1"; break;
                    case "亚": str = "2"; break;
                    case "季": str = "3"; break;
                    default: str = x位; break;
                }
            }
            return str;
        }

        /// <summary>
        /// Expands 大/小/单/双 into comma-separated unpadded numbers from 1 to 10, so "大" gives
        /// "6,7,8,9,10". Any other input is returned unchanged.
        /// </summary>
        internal static string GetPlanNumber(string planBettingNum)
        {
            if (planBettingNum == "大" || planBettingNum == "小" || planBettingNum == "单" || planBettingNum == "双")
            {
                switch (planBettingNum)
                {
                    case "大": planBettingNum = "6,7,8,9,10"; break;
                    case "小": planBettingNum = "1,2,3,4,5"; break;
                    case "单": planBettingNum = "1,3,5,7,9"; break;
                    case "双": planBettingNum = "2,4,6,8,10"; break;
                    default: break;
                }
            }

            return planBettingNum;
        }

        /// <summary>
        /// Expands 大/小/单/双 into a run of single digits from 0 to 9 with no separator, such as
        /// "01234". The per-character joiner in GetBetCodex位x码 splits this form into one entry per
        /// digit.
        /// </summary>
        internal static string GetPlanNumber1(string planBettingNum)
        {
            if (planBettingNum == "大" || planBettingNum == "小" || planBettingNum == "单" || planBettingNum == "双")
            {
                switch (planBettingNum)
                {
                    case "大": planBettingNum = "56789"; break;
                    case "小": planBettingNum = "01234"; break;
                    case "单": planBettingNum = "13579"; break;
                    case "双": planBettingNum = "02468"; break;
                    default: break;
                }
            }

            return planBettingNum;
        }

        /// <summary>
        /// Expands 大/小/单/双 into space-separated two-digit numbers from 01 to 10.
        /// GetBetCodeX军X胆orX名X码 then turns the spaces into separators.
        /// </summary>
        internal static string GetPlanNumber0(string planBettingNum)
        {
            if (planBettingNum == "大" || planBettingNum == "小" || planBettingNum == "单" || planBettingNum == "双")
            {
                switch (planBettingNum)
                {
                    case "大": planBettingNum = "06 07 08 09 10"; break;
                    case "小": planBettingNum = "01 02 03 04 05"; break;
                    case "单": planBettingNum = "01 03 05 07 09"; break;
                    case "双": planBettingNum = "02 04 06 08 10"; break;
                    default: break;
                }
            }

            return planBettingNum;
        }

        /// <summary>
        /// Returns the numbers from 01 to 10 that are not in the comma-separated input, joined by
        /// '&amp;'. For example "01,03" gives
        /// "02&amp;04&amp;05&amp;06&amp;07&amp;08&amp;09&amp;10". Matching is by exact string, so
        /// "1" does not remove "01". If all ten numbers are present, str stays empty and Remove
        /// throws.
        /// </summary>
        internal static string GetExceptedNumber(string planBettingNum)
        {
            List<string> myList = planBettingNum.Split(',').ToList();
            // Except also drops duplicates and keeps the order of the fixed 01–10 list, so the
            // output is always ascending whatever the input order.
            List<string> list = new List<string> { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10" }.Except(myList).ToList();
            string str = "";
            list.ForEach(i => str = str + i + "&");
            return str.Remove(str.Length - 1);
        }

        /// <summary>
        /// Converts the Chinese numerals 一 to 十 into 1 to 10. Any other string, including
        /// multi-character numerals, returns 0.
        /// </summary>
        internal static int GetDigitalNumber(string num)
        {
            int data = 0;
            switch (num)
            {
                case "一": data = 1; break;
                case "二": data = 2; break;
                case "三": data = 3; break;
                case "四": data = 4; break;
                case "五": data = 5; break;
                case "六": data = 6; break;
                case "七": data = 7; break;
                case "八": data = 8; break;
                case "九": data = 9; break;
                case "十": data = 10; break;
                default: break;
            }
            return data;
        }

        /// <summary>
        /// Returns the number of ways to choose v items from count, C(count, v), as v falling
        /// factors of count divided by v!. For example v = 2 and count = 5 give 5·4 = 20 divided by
        /// 2, which is 10. v = 0 gives 1/1 = 1. When v is larger than count the result is 0; for
        /// example v = 3 and count = 2 give 2·1 divided by 6, which truncates to 0.
        /// </summary>
        internal static int GetAmount组合(int v, int count)
        {
            if (v == count)
            {
                return 1;
            }
            else
            {
                int numerator = 1;
                int i = v;
                // Stops after v factors, or earlier once count reaches 0. Decrementing count only
                // changes the local copy of the parameter.
                while (i > 0 && count > 0)
                {
                    numerator = numerator * count;
                    count = count - 1;
                    i = i - 1;
                }

                int denominator = 1;
                for (i = v; i >= 1; i--)
                {
                    // The result is an int, so v! overflows for v of 13 or more, and large
                    // numerators can also overflow.
                    denominator = denominator * i;
                }

                // Integer division is exact here because a product of v consecutive integers is
                // always divisible by v!, as long as nothing has overflowed.
                return numerator / denominator;
            }
        }

        /// <summary>
        /// The play type that drives the switches in GetDesc, GetMethodId and GetMenuid. Each of
        /// these methods handles a different subset of the values and throws for the rest.
        /// </summary>
        internal enum WF
        {
            DWD = 0,
            前中后组X复式 = 1,
            前or后二单复式 = 2,
            X军X胆orX名X码 = 3,
            任选XX码 = 4,
            十一选五X位X码 = 5,
        }

        /// <summary>
        /// Front, middle or back three positions, used to choose among the group-plan id tables.
        /// </summary>
        internal enum 前中后
        {
            前 = 0,
            中 = 1,
            后 = 2,
        }

        /// <summary>
        /// Group type, 组三 or 组六, which chooses which family of id tables GetMethodId组选计划 reads.
        /// </summary>
        internal enum 组X
        {
            组三 = 0,
            组六 = 1,
        }
    }
}
