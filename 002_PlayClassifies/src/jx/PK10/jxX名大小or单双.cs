/*
 * Turns a big/small or odd/even pick on places 4 to 10 into a 定位胆 bet. GetBetting reads the place
 * number from PlayName and converts it to its Chinese name. It then expands the pick into its five
 * numbers and passes both to jxHelper.GetX名大小or单双. Because each pick covers five numbers, Amount
 * and GetMoney are fixed at 5. The play and radio codes are the same as those of the other 定位胆
 * classes.
 */
using PlayClassifies.LocalClassify;
using System.Text.RegularExpressions;
namespace PlayClassifies.jx.PK10
{
    //定位胆
    internal class jxX名大小or单双 : X名大小or单双, IJxPlay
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
            // Group 1 is the place as one or two digits; the choice is the plan's pick.
            Match match = Regex.Match(PlayName, @"(\d{1,2})名([大小单双])");
            string hao = "";
            // \d{1,2} is greedy, so "10名大" captures "10" and "7名小" captures "7", which becomes
            // 第七名. Only places 4 to 10 are named here. "1" to "3", or a failed match (an empty
            // group), leave hao as the empty string.
            switch (match.Groups[1].ToString())
            {
                case "4":
                    hao = "第四名";
                    break;
                case "5":
                    hao = "第五名";
                    break;
                case "6":
                    hao = "第六名";
                    break;
                case "7":
                    hao = "第七名";
                    break;
                case "8":
                    hao = "第八名";
                    break;
                case "9":
                    hao = "第九名";
                    break;
                case "10":
                    hao = "第十名";
                    break;
                default:
                    break;

            }
            string num = "";
            // For example, "单" becomes "1,3,5,7,9". An unrecognised pick leaves num empty, and the
            // empty list is still passed to the helper.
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
            // Both values may be empty, as described above; the helper receives them exactly as
            // built.
            return jxHelper.GetX名大小or单双(num, hao);
        }


        public double GetMoney(double UnitPrice, int Multiple = 1)
        {

            // Always five numbers per bet, matching Amount, e.g. unit price 2 and multiple 1 cost
            // 5 * 2 * 1 = 10.
            return 5 * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // These are the shared 定位胆 play codes; an unlisted lottery gets the empty string.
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
