/*
 * Pulls fields out of plan notification text with regular expressions. resolving splits a block on
 * '%' and files each section under its dash-framed title. Each finder runs one pattern and hands
 * back a Match, or fills out strings, so the caller reads the start period, end period, pick and
 * the digits before 等开 from numbered groups. Most finders come in pairs: a range form that expects
 * two period numbers joined by '-' before 期, and a 一期 form that expects one. Is3期 reports whether
 * a range appears. The "2" variants expect the pick on its own line after a CRLF blank line rather
 * than in parentheses. Every member is static and each call builds its regex afresh, so no state
 * is shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PlayClassifies
{
    public class PlanAnalysis
    {
        /// <summary>
        /// 分段
        /// </summary>
        /// <param name="str"></param>
        /// <param name="keyValues"></param>
        public static void resolving(string str, Dictionary<string, string> keyValues)
        {
            // Each '%' piece is tested on its own, so one section's body never runs into the next.
            // A piece that does not fit the pattern is skipped, and the dictionary is only ever
            // added to, never cleared. Example: the piece "----------A----------xyz当前计划统计" adds
            // key "A" with value "xyz".
            var array = str.Split('%');

            // Group 1 is 1-15 characters on one line between runs of ten dashes. Group 2 is
            // everything after them, across newlines via [\s\S], taken greedily up to the last
            // 当前计划统计 in the piece.
            var patten = @"-{10}(.{1,15})-{10}([\s\S]*)当前计划统计";

            array.ToList().ForEach(i =>
            {
                if (Regex.IsMatch(i, patten))
                {
                    var match = Regex.Match(i, patten);

                    try
                    {
                        // Dictionary.Add throws ArgumentException on a key that is already
                        // present, and the catch swallows it. The first section with a given
                        // title, or a key the caller put in beforehand, keeps its value and later
                        // ones are dropped.
                        keyValues.Add(match.Groups[1].ToString(), match.Groups[2].ToString());
                    }
                    catch (ArgumentException)
                    {

                    }
                }
            }
            );
        }
        /// <summary>
        /// Range form with the pick in parentheses. It needs two 3-8 digit periods joined by '-'
        /// before 期, a space, and 5-50 characters on the same line. Then come 3-10 comma-joined 1-2
        /// digit numbers in parentheses, a space, and optional digits before 等开. For "50238-50255期
        /// abcde(9,6,5,3,7) 0040等开" the groups are 1=50238, 2=50255, 3=9,6,5,3,7, 4=3, (the last
        /// repeat) and 5=0040.
        /// </summary>
        internal static Match FindPlayPlan第X名X码(string v)
        {
            //话费提醒：您预选 1-10期 后四直选.前五胆拖(4)加 后四胆拖1码3注[已从余额扣款21元] 本期已经公布，35125期 10:13:00 后四直选.前五胆拖(4)加 后四胆拖1码3注(9,6,5,3,7) 0040等开 发送"撤期+期号"，加载希望指定期数的计划。逗号隔开第几名，空格隔开号码 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,50}\(((\d{1,2},){2,9}\d{1,2})\) (\d*)等开");
            // A failed Match is returned as is, so callers must check Success; its groups then
            // hold empty values.
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Same header, but the pick is not in parentheses. 等开 must be followed directly by
        /// \r\n\r\n, and the next line starts with the comma list. Group 3 is the digits before 等开
        /// and group 4 is the list.
        /// </summary>
        internal static Match FindPlayPlan第X名X码2(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,50} (\d*)等开\r\n\r\n((\d{1,2},){2,9}\d{1,2})");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Single-period form of the variant above: group 1 is the lone period, group 2 the digits
        /// before 等开 and group 3 the list.
        /// </summary>
        internal static Match FindPlayPlan第X名X码一期2(string v)
        {
            //话费提醒：您预选 1-10期 后四直选.前五胆拖(4)加 后四胆拖1码3注[已从余额扣款21元] 本期已经公布，35125期 10:13:00 后四直选.前五胆拖(4)加 后四胆拖1码3注(9,6,5,3,7) 0040等开 发送"撤期+期号"，加载希望指定期数的计划。逗号隔开第几名，空格隔开号码 复

            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,50} (\d*)等开\r\n\r\n((\d{1,2},){2,9}\d{1,2})");
            var match = MyRegex.Match(v);
            return match;
        }

        /// <summary>
        /// Single-period counterpart of FindPlayPlan第X名X码: group 1 is the period, group 2 the comma
        /// list, group 3 its last repeat and group 4 the digits before 等开. The pattern is
        /// unanchored, so it also matches a range text on the end period, because "50255期" fits
        /// (\d{3,8})期.
        /// </summary>
        internal static Match FindPlayPlan第X名X码一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,50}\(((\d{1,2},){2,9}\d{1,2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The pick is one unbroken run of 4-9 digits in parentheses, captured as group 3, with
        /// group 4 holding the digits before 等开. The gap after 期 is 5-20 characters here, tighter
        /// than the 5-50 of the comma-list forms.
        /// </summary>
        internal static Match FindPlayPlanX位X码(string v)
        {
            //话费提醒：您预选 26-31期 定位胆万位千位百位(1/27)加 定位胆十位各位(5/6) 60注，新模式[已从余额扣款120元] 本期已经公布，31期 09:42:20 定位胆万位千位百位(1/27)加 定位胆十位各位(5/6) 0035等开 发送"撤期+期号"，加载希望指定期数的计划。逗号隔开第几名，空格隔开号码 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((\d{4,9})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The parentheses must hold exactly 龙, 虎 or --; group 3 is that token and group 4 the
        /// digits before 等开.
        /// </summary>
        internal static Match FindPlayPlanXVSX龙虎(string v)
        {
            //话费提醒：您预选 4-13期 万千VS十个(60注准)[已从余额扣款120元] 本期已经公布，13期 09:59:10 万千VS十个(龙) 0067等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((龙|虎|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Single-period form: group 2 is the token and group 3 the digits.
        /// </summary>
        internal static Match FindPlayPlanXVSX龙虎一期(string v)
        {
            //话费提醒：您预选 4-13期 万千VS十个(60注准)[已从余额扣款120元] 本期已经公布，13期 09:59:10 万千VS十个(龙) 0067等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((龙|虎|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The parentheses may hold up to 30 arbitrary characters on the line. Whatever bracketed
        /// text sits right before " digits等开" becomes group 3, and group 4 is the digits.
        /// </summary>
        internal static Match FindPlayPlanX军杀X码(string v)
        {
            //话费提醒：您预选 4-19期 二星组选包胆(99注)[已从余额扣款198元] 本期已经公布，19期 11:16:30 二星组选包胆(4) 0079等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((.{0,30}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The pick follows the CRLF blank line as two or more comma-joined 1-2 digit numbers, with
        /// no upper count, unlike the 3-10 limit of FindPlayPlan第X名X码2. Group 4 is the list and
        /// group 5 its last repeat.
        /// </summary>
        internal static Match FindPlayPlanX军杀X码2(string v)
        {
            //话费提醒：您预选 50238-50255 期 前二胆拖(4)[已从余额扣款36元] 本期已经公布，50238 08:15:00 前二胆拖(4) 0021等开

            //9 10,2,3,4
            //4 输:0 赢:18 退:0纯利润:18
            //50238        前二胆拖(4) 投入 36

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n((\d{1,2},)+\d{1,2})");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Single-period version: group 2 is the bracketed text and group 3 the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlanX军杀X码一期(string v)
        {
            //话费提醒：您预选 4-19期 二星组选包胆(99注)[已从余额扣款198元] 本期已经公布，19期 11:16:30 二星组选包胆(4) 0079等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((.{0,30}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Single-period version of the list-after-blank-line form: group 2 is the digits before 等开
        /// and group 3 the list.
        /// </summary>
        internal static Match FindPlayPlanX军杀X码一期2(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n((\d{1,2},)+\d{1,2})");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Runs two independent searches. match reads the periods (groups 1 and 2) and the digits
        /// before 等开 (group 3) but no pick. num is the first run of 2-3 comma-joined 5-10 digit
        /// numbers anywhere in v, not tied to the matched line. Example: "11111,22222,33333,44444"
        /// gives num "11111,22222,33333".
        /// </summary>
        internal static Match FindPlayPlan前x名x注(string v, out string num)
        {
            //话费提醒：您预选 38憄41期 冠亚和值大小单双(1/40)[已从余额扣款80元] 本期已经公布，42期 09:51:30 第二名(5,8,18,10,16) 0024等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开");
            var match = MyRegex.Match(v);
            Regex MyRegex1 = new Regex(@"(\d{5,10},){1,2}\d{5,10}");
            var matchnum = MyRegex1.Match(v);
            // The Value of a failed Match is an empty string, so num is "" when no such run
            // exists.
            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// Same two searches for a single period; group 2 of match is the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlan前x名x注一期(string v, out string num)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开");
            var match = MyRegex.Match(v);
            Regex MyRegex1 = new Regex(@"(\d{5,10},){1,2}\d{5,10}");
            var matchnum = MyRegex1.Match(v);
            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// Same pattern as FindPlayPlanX军杀X码: group 3 is up to 30 characters of bracketed text and
        /// group 4 the digits.
        /// </summary>
        internal static Match FindPlayPlanX号车位置(string v)
        {
            //话费提醒：您预选 21-30期 冠亚和值大小单双(1/40)[已从余额扣款40元] 本期已经公布，30期 10:18:42 9号车冠亚军大小(小) 0056等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((.{0,30}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Single-period form: group 2 is the bracketed text and group 3 the digits.
        /// </summary>
        internal static Match FindPlayPlanX号车位置一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((.{0,30}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket must hold exactly 大, 小 or --, as group 3; group 4 is the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlanX军大小(string v)
        {
            //话费提醒：您预选 6-15期 冠军大小(10注)[已从余额扣款20元] 本期已经公布，15期 10:26:40 冠军大小(大) 0060等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((大|小|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX军大小一期(string v)
        {
            //话费提醒：您预选 6-15期 冠军大小(10注)[已从余额扣款20元] 本期已经公布，15期 10:26:40 冠军大小(大) 0060等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((大|小|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket must hold exactly 单, 双 or --, as group 3; group 4 is the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlanX军单双(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((单|双|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX军单双一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((单|双|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket holds up to nine digits. \d{0,9} also accepts empty parentheses "()", which
        /// gives an empty group 3. Group 4 is the digits before 等开.
        /// </summary>
        public static Match FindPlayPlanDWD(string plan)
        {
            //话费提醒：您预选 10-20期  定位胆百位各位(40注准)[已从余额扣款80元] 本期已经公布，20期 10:19:52  定位胆9,17,14,14 0076等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((\d{0,9}|--)\) (\d*)等开");
            var match = MyRegex.Match(plan);

            return match;
        }
        /// <summary>
        /// Group 4 is the run of digits that starts the line after the CRLF blank line. \d* lets it
        /// be empty, so the match still succeeds when that line begins with something else.
        /// </summary>
        public static Match FindPlayPlanDWD2(string plan)
        {
            //话费提醒：您预选 4-13期  定位胆百位各位(40注准)[已从余额扣款80元] 本期已经公布，13期 09:54:10  定位胆8,0,1,0 0074等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n(\d*)");
            var match = MyRegex.Match(plan);
            return match;
        }
        /// <summary>
        /// Single-period form: group 2 is the bracket digits and group 3 the digits before 等开.
        /// </summary>
        public static Match FindPlayPlanDWD一期(string plan)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((\d{0,9}|--)\) (\d*)等开");
            var match = MyRegex.Match(plan);
            return match;
        }
        /// <summary>
        /// Single-period form: group 2 is the digits before 等开 and group 3 the leading digits after
        /// the blank line.
        /// </summary>
        internal static Match FindPlayPlanDWD一期2(string plan)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n(\d*)");
            var match = MyRegex.Match(plan);
            return match;
        }
        /// <summary>
        /// The bracket holds one character from 单双大小 and has no -- option.
        /// </summary>
        public static Match FindPlayPlan冠亚和值(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\(([单双大小])\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        public static Match FindPlayPlan冠亚和值一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\(([单双大小])\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Same pattern as FindPlayPlanX军杀X码, with up to 30 bracketed characters in group 3.
        /// </summary>
        internal static Match FindPlayPlanX军X胆(string v)
        {
            //话费提醒：您预选 4-13期 二星组选.定位胆(18)加 定位胆十位1胆(99注/120元) 本期已经公布，13期 10:03:20 二星组选.定位胆(4)加 定位胆十位(4) 0062等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((.{0,30}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// After the blank line comes any count of comma-joined numbers of any length, e.g.
        /// "3,5,7,1". Group 4 is the list and group 5 its last repeat.
        /// </summary>
        internal static Match FindPlayPlanX军X胆2(string v)
        {
            //【三不同.前二组选.前二组合单保玩双(77码准)[已从余额扣款116元】】话费提醒：您预选 50255-50264 期 三不同.前二组选.前二组合单保玩双(77码准) 投入 116元 本期已经公布，50255 09:36:20 三不同.前二组选.前二组合单保玩双(3,5,7,1) 0033等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n((\d+,)*\d+)");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX军X胆一期(string v)
        {
            // Single-period form: group 2 is the bracketed text and group 3 the digits.
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((.{0,30}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX军X胆一期2(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n((\d+,)*\d+)");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Same pattern as FindPlayPlanDWD: up to nine digits, or --, in the bracket.
        /// </summary>
        internal static Match FindPlayPlanZXSFS(string v)
        {
            //话费提醒：您预选 8-17期 后二直选和值(72注)[已从余额扣款144元] 本期已经公布，17期 11:17:10 后二直选和值(11) 0079等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((\d{0,9}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanZXSFS1期(string v)
        {
            //话费提醒：您预选 8-17期 后二直选和值(72注)[已从余额扣款144元] 本期已经公布，17期 11:17:10 后二直选和值(11) 0079等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((\d{0,9}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Also identical to FindPlayPlanDWD's pattern.
        /// </summary>
        internal static Match FindPlayPlanZX6FS(string v)
        {
            //话费提醒：您预选 50238-50255 期 前二直选和值(72注)[已从余额扣款144元] 本期已经公布，50238 08:16:00 前二直选和值(12) 0022等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((\d{0,9}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanZX6FS一期(string v)
        {
            //话费提醒：您预选 50238-50255 期 前二直选和值(72注)[已从余额扣款144元] 本期已经公布，50238 08:16:00 前二直选和值(12) 0022等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((\d{0,9}|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket holds 单 or 双 only, with no -- option.
        /// </summary>
        internal static Match FindPlayPlanDWDDS(string plan)
        {
            //话费提醒：您预选 10-20期 趣味定位胆and手机号尾(40注)[已从余额扣款80元] 本期已经公布，20期 10:18:44 定位胆双双双双 0072等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((单|双)\) (\d*)等开");
            var match = MyRegex.Match(plan);

            return match;
        }
        /// <summary>
        /// num is the first run of at least ten items, each a 2-3 digit number and a space or a
        /// bare comma, closed by a 2-3 digit number. Example: "01 02 03 04 05 06 07 08 09 10 11" is
        /// ten items plus "11".
        /// </summary>
        internal static Match FindPlayPlanZXQED(string v, out string num)
        {
            //话费提醒：您预选 4-13期  任二组选复式(1/45)[已从余额扣款4.0元] 本期已经公布，13期 11:23:00  任二组选复式0,2 0081等开  另一个计划："发送撤期+期号"，加载前面的计划 STOP退订 0
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开");
            var match = MyRegex.Match(v);
            Regex MyRegex1 = new Regex(@"(\d{2,3} |,){10,}\d{2,3}");
            var matchnum = MyRegex1.Match(v);
            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// Single-period form; the num pattern here accepts only space-separated numbers, not
        /// commas.
        /// </summary>
        internal static Match FindPlayPlanZXQED一期(string v, out string num)
        {
            //话费提醒：您预选 4-13期  任二组选复式(1/45)[已从余额扣款4.0元] 本期已经公布，13期 11:23:00  任二组选复式0,2 0081等开  另一个计划："发送撤期+期号"，加载前面的计划 STOP退订 0
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开");
            var match = MyRegex.Match(v);
            Regex MyRegex1 = new Regex(@"(\d{2,3} ){10,}\d{2,3}");
            var matchnum = MyRegex1.Match(v);
            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// Periods are in groups 1 and 2 and the digits before 等开 in group 3; num is searched
        /// separately.
        /// </summary>
        internal static Match FindPlayPlanZXQEF(string v, out string num)
        {
            //话费提醒：您预选 4-13期  任二组选复式(1/45)[已从余额扣款4.0元] 本期已经公布，13期 11:23:00  任二组选复式0,2 0081等开  另一个计划："发送撤期+期号"，加载前面的计划 STOP退订 0
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开");
            var match = MyRegex.Match(v);
            // The pick is two or more comma-joined 6 to 8 digit numbers, so a lone period number
            // of that length is not taken for it.
            Regex MyRegex1 = new Regex(@"(\d{6,8},)+\d{6,8}");
            var matchnum = MyRegex1.Match(v);
            num = matchnum.Value;
            return match;
        }
        internal static Match FindPlayPlanZXQEF一期(string v, out string num)
        {
            //话费提醒：您预选 4-13期  任二组选复式(1/45)[已从余额扣款4.0元] 本期已经公布，13期 11:23:00  任二组选复式0,2 0081等开  另一个计划："发送撤期+期号"，加载前面的计划 STOP退订 0
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开");
            var match = MyRegex.Match(v);
            Regex MyRegex1 = new Regex(@"(\d{6,8},)+\d{6,8}");
            var matchnum = MyRegex1.Match(v);
            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// The bracket holds 大 or 小 only.
        /// </summary>
        public static Match FindPlayPlanDWDDX(string plan)
        {
            //话费提醒：您预选 10-20期  趣味定位胆and手机号尾(40注)[已从余额扣款80元] 本期已经公布，20期 11:19:30  定位胆小小大小 0085等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((大|小)\) (\d*)等开");
            var match = MyRegex.Match(plan);

            return match;
        }
        /// <summary>
        /// Periods here may be 2-8 digits, so a short range like "23-42期" matches, which the 3-8
        /// digit forms reject. The bracket holds one of 单双大小 or --.
        /// </summary>
        internal static Match FindPlayPlanX位大小单双(string v)
        {
            //话费提醒：您预选 23-42期 定位胆十位各位(前二百十单双)(720注/1440元) 本期已经公布，42期 11:10:00 定位胆十位各位(前二百十单双) 前二：双双 百位：大 十位：小 个位：单 0078等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{2,8})-(\d{2,8})期 .{5,20}\((单|双|大|小|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX位大小单双一期(string v)
        {
            //话费提醒：您预选 23-42期 定位胆十位各位(前二百十单双)(720注/1440元) 本期已经公布，42期 11:10:00 定位胆十位各位(前二百十单双) 前二：双双 百位：大 十位：小 个位：单 0078等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{2,8})期 .{5,20}\((单|双|大|小|--)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// When 单复 is "单", num is the first run of 40-600 space-terminated 2-3 digit numbers. It
        /// keeps the trailing space, and a shorter list leaves num empty. Otherwise num is 2-4
        /// comma-joined 6-9 digit numbers. match carries only the periods and the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlan前后X单复式X注(string v, string 单复, out string num)
        {
            //话费提醒：您预选 4-13期 前二组选复式(1/45)加 后二骆驼过江单式(10注/20元) 本期已经公布，13期 11:20:20 前二组选复式(5,6,7,8,9)加 后二骆驼过江单式(19 22 39 40 70 90 107 109 110 138) 0079等开 发送"撤期+期号"，加载希望指定期数的计划 复

            num = "";
            var match = Regex.Match(v, @"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开");
            Match matchnum;
            if (单复 == "单")
            {
                matchnum = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2,3} ){40,600}");
            }
            else
            {
                matchnum = System.Text.RegularExpressions.Regex.Match(v, @"(\d{6,9},){1,3}\d{6,9}");
            }

            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// Single-period form; group 2 of match is the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlan前后X单复式X注一期(string v, string 单复, out string num)
        {
            num = "";
            var match = Regex.Match(v, @"(\d{3,8})期 .{5,20} (\d*)等开");
            Match matchnum;
            if (单复 == "单")
            {
                matchnum = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2,3} ){40,600}");
            }
            else
            {
                matchnum = System.Text.RegularExpressions.Regex.Match(v, @"(\d{6,9},){1,3}\d{6,9}");
            }

            num = matchnum.Value;
            return match;
        }
        /// <summary>
        /// The bracket holds 2-4 single digits separated by spaces, e.g. "(5 3 9)". Group 3 is that
        /// text and group 5 the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlanX位定X码(string v)
        {
            //话费提醒：您预选 13-22期 后2直选(1/10)加 后三直选(1/30) 本期已经公布，22期 10:47:10 后2直选(3)加 后三直选(5 3 9) 0058等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\(((\d ){1,3}\d)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// After the blank line come two or more single digits separated by single spaces, e.g. "2
        /// 2 6 0 6", captured as group 4.
        /// </summary>
        internal static Match FindPlayPlanX位定X码2(string v)
        {
            //【定位胆(万千)(五星单式)(10注)[已从余额扣款20元】】话费提醒：您预选 50231-50255 期 定位胆(万千)(五星单式) 投入 20元 本期已经公布，50231 15:22:00 定位胆(万千)(五星单式)2 2 6 0 6 0112等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n((\d )+\d)");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX位定X码一期(string v)
        {
            // Single-period form: group 2 is the digits, group 3 their last repeat and group 4 the
            // digits before 等开.
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\(((\d ){1,3}\d)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlanX位定X码一期2(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20} (\d*)等开\r\n\r\n((\d )+\d)");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// 2-4 single digits joined by commas in the bracket, e.g. "(3,4,7)". Group 3 is the list
        /// and group 5 the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlan三不同号通选(string v)
        {
            //话费提醒：您预选 23-32期 三不同号(通选)(1/240)[已从余额扣款16元] 本期已经公布，32期 09:21:32 三不同号(通选)(3,4,7) 0069等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\(((\d,){1,3}\d)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlan三不同号通选一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\(((\d,){1,3}\d)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket holds exactly two digits, as group 3.
        /// </summary>
        internal static Match FindPlayPlan二同号复选(string v)
        {
            //话费提醒：您预选 18-27期 同号(复选)(1/135)[已从余额扣款8.0元] 本期已经公布，27期 09:39:00 同号(复选)44 0071等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((\d{2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlan二同号复选一期(string v)
        {
            //话费提醒：您预选 18-27期 同号(复选)(1/135)[已从余额扣款8.0元] 本期已经公布，27期 09:39:00 同号(复选)44 0071等开 发送"撤期+期号"，加载希望指定期数的计划 复
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((\d{2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket holds any single character other than a newline.
        /// </summary>
        internal static Match FindPlayPlan和值大小or单双(string v)
        {
            //话费提醒：您预选 11-20期  总和大小单双(1/38)[已从余额扣款2.0元] 本期已经公布，20期 11:21:50  总和大小单双大 0080等开  另一个计划："发送撤期+期号"，加载前面的计划 STOP退订 0

            Regex MyRegex = new Regex(@"(\d{3,8})-(\d{3,8})期 .{5,20}\((.)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlan和值大小or单双一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{3,8})期 .{5,20}\((.)\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// The bracket holds 3-9 two-digit numbers separated by single spaces, and periods may be
        /// 2-8 digits. Group 3 is the list and group 5 the digits before 等开.
        /// </summary>
        internal static Match FindPlayPlan十一选五X位X码(string v)
        {
            Regex MyRegex = new Regex(@"(\d{2,8})-(\d{2,8})期 .{5,20}\(((\d{2} ){2,8}\d{2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlan十一选五X位X码一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{2,8})期 .{5,20}\(((\d{2} ){2,8}\d{2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Exactly two digits in the bracket, with 2-8 digit periods.
        /// </summary>
        internal static Match FindPlayPlan前5独胆(string v)
        {
            var MyRegex = new Regex(@"(\d{2,8})-(\d{2,8})期 .{5,20}\((\d{2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlan前5独胆一期(string v)
        {
            var MyRegex = new Regex(@"(\d{2,8})期 .{5,20}\((\d{2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static void FindPlayPlan任选(string v, string 选X, out string sNum, out string eNum, out string pNum, out string wNum)
        {
            // The outputs start empty, and failed matches yield empty group values, so any out
            // string whose pattern finds nothing stays "".
            eNum = "";
            pNum = "";
            sNum = "";
            wNum = "";
            // For 四 or 五 the header match gives the digits before 等开 as group 3. The pick is found
            // separately as 6-9 space-separated two-digit numbers anywhere in v.
            if (选X == "四" | 选X == "五")
            {
                var match = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2,8})-(\d{2,8})期 .{5,20} (\d*)等开");
                sNum = match.Groups[1].Value;
                eNum = match.Groups[2].Value;
                wNum = match.Groups[3].Value;
                var matchnum = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2} ){5,8}\d{2}");
                pNum = matchnum.Value;
            }
            else
            {
                // Group 4 is the last repeat of the inner "(\d{2} )" item, so the digits before 等开
                // sit in group 5. Example: "01-10期 abcde(01 02 03) 0040等开" gives sNum 01, eNum 10,
                // pNum "01 02 03" and wNum 0040.
                var match = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2,8})-(\d{2,8})期 .{5,20}\(((\d{2} )*\d{2})\) (\d*)等开");
                sNum = match.Groups[1].Value;
                eNum = match.Groups[2].Value;
                pNum = match.Groups[3].Value;
                wNum = match.Groups[5].Value;
            }
        }
        /// <summary>
        /// Single-period form that hands back only the period and the pick. The digits before 等开
        /// are matched but not returned.
        /// </summary>
        internal static void FindPlayPlan任选一期(string v, string 选X, out string sNum, out string pNum)
        {

            pNum = "";
            sNum = "";
            if (选X == "四" | 选X == "五")
            {
                var match = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2,8})期 .{5,20} (\d*)等开");
                sNum = match.Groups[1].Value;

                var matchnum = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2} ){5,8}\d{2}");
                pNum = matchnum.Value;
            }
            else
            {
                var match = System.Text.RegularExpressions.Regex.Match(v, @"(\d{2,8})期 .{5,20}\(((\d{2} )*\d{2})\) (\d*)等开");
                sNum = match.Groups[1].Value;
                pNum = match.Groups[2].Value;
            }

        }
        /// <summary>
        /// Same as FindPlayPlan冠亚和值, except that periods may be 2-8 digits.
        /// </summary>
        internal static Match FindPlayPlan总和DXDS(string v)
        {
            Regex MyRegex = new Regex(@"(\d{2,8})-(\d{2,8})期 .{5,20}\(([大小单双])\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        internal static Match FindPlayPlan总和DXDS一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{2,8})期 .{5,20}\(([大小单双])\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// True when v contains a 2-8 digit to 2-8 digit range before 期. The 一期 patterns also match
        /// range texts on the end period, so this test tells the two shapes apart.
        /// </summary>
        internal static bool Is3期(string v)
        {
            return Regex.IsMatch(v, @"\d{2,8}-\d{2,8}期");
        }
        /// <summary>
        /// The bracket holds one or two digits, as group 3; periods may be 2-8 digits.
        /// </summary>
        internal static Match findPlayPlan独胆定X码(string v)
        {
            //话费提醒：您预选 30-39期 独胆定0码(10注)[已从余额扣款20元] 本期已经公布，39期 10:14:30 独胆定0码(1) 0076等开 发送"撤期+期号"，加载希望指定期数的计划 复

            Regex MyRegex = new Regex(@"(\d{2,8})-(\d{2,8})期 .{5,20}\((\d{1,2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
        /// <summary>
        /// Single-period form: group 2 is the bracket digits and group 3 the digits before 等开.
        /// </summary>
        internal static Match findPlayPlan独胆定X码一期(string v)
        {
            Regex MyRegex = new Regex(@"(\d{2,8})期 .{5,20}\((\d{1,2})\) (\d*)等开");
            var match = MyRegex.Match(v);
            return match;
        }
    }
}
