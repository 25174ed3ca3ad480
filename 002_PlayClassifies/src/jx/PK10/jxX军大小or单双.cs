/*
 * Turns a big/small or odd/even pick on the first three places into a plain 定位胆 number bet.
 * GetBetting expands 大, 小, 单 or 双 into the five numbers from 1 to 10 that the pick covers. It then
 * sends them, with the place character read from PlayName, to jxHelper.GetX军X胆, the same helper
 * the single-place number bet uses. Because each expansion holds exactly five numbers, Amount and
 * GetMoney are fixed at 5 instead of counting the pick.
 */
using PlayClassifies.LocalClassify;
using System.Text.RegularExpressions;

namespace PlayClassifies.jx.PK10
{
    //定位胆
    internal class jxX军大小or单双 : X军大小or单双, IJxPlay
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
            get
            {
                return "定倍下单";
            }
        }

        public int Amount
        {
            get { return 5; }
        }

        public string GetBetting()
        {
            // Group 1 is the place (冠/亚/季); it is read even if the match fails, and is then an
            // empty string. The choice (大/小/单/双) is the plan's pick.
            Match match = Regex.Match(PlayName, @"([冠亚季])军([大小单双])");
            string num = "";
            // For example, "双" becomes "2,4,6,8,10". Any other pick leaves num empty, and the
            // empty list is still sent to the helper.
            switch (PlanBettingNum)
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
                default:
                    break;

            }
            
            // The place character comes from group 1; the choice character in group 2 is not used,
            // so the numbers follow PlanBettingNum alone.
            return jxHelper.GetX军X胆(num, match.Groups[1].ToString());
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {

            // Always five numbers per bet, matching Amount, e.g. unit price 2 and multiple 3 cost
            // 5 * 2 * 3 = 30.
            return 5 * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // These are the same play codes as the other 定位胆 classes, since the bet is sent as
            // plain position numbers; lotteries not listed get the empty string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayType = "885";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayType = "249";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayType = "426";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayType = "968";
                    break;

            }
            return PlayType;
        }

        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string PlayTypeRadio = "";

            // Also shared with the other 定位胆 classes; an unlisted lottery returns the empty
            // string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayTypeRadio = "2408";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayTypeRadio = "1066";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayTypeRadio = "2195";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayTypeRadio = "2832";
                    break;

            }
            return PlayTypeRadio;

        }

        public string GetWebName()
        {
            return "定位胆";
        }
    }
}
