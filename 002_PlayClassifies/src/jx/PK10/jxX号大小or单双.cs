/*
 * Describes a big/small or odd/even bet on one of the ten places, chosen by the inherited hao
 * string ("1" to "10"). hao drives three members: cName chooses an English ordinal word,
 * PlayTypeRadioName chooses the Chinese place name, and GetPlayTypeRadio adds the place number to
 * a per-lottery base code. GetBetting sends only the pick itself. Each bet counts as one, for both
 * Amount and GetMoney.
 */
using PlayClassifies.LocalClassify;
using System;

namespace PlayClassifies.jx.PK10
{
    internal class jxX号大小or单双 : X号大小or单双, IJxPlay
    {
        public string cName
        {
            get { return getCName(); }
        }

        public string playTypeName
        {
            get { return "大小单双"; }
        }
        public string PlayTypeRadioName
        {
            get
            {
                return getPlayTypeRadioName();
            }
        }

        public int Amount
        {
            get { return 1; }
        }

        public string GetBetting()
        {

            // The bet text is the pick after a single leading space, e.g. "大" becomes " 大".
            return " " + PlanBettingNum;
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {

            // A single bet, so the cost is unit price times multiple, e.g. 2 * 5 = 10.
            return 1 * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // These play codes differ from the 定位胆 codes used elsewhere in this folder; an
            // unlisted lottery gets the empty string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayType = "894";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayType = "411";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayType = "435";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayType = "977";
                    break;

            }
            return PlayType;
        }

        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string PlayTypeRadio = "";

            // The radio code is a per-lottery base plus the place number, e.g. hao "3" on 北京pk10
            // gives 2089 + 3 = 2092. Convert.ToInt32 throws FormatException if hao is not numeric.
            // Lotteries not listed skip the conversion and return the empty string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayTypeRadio = (2425 + Convert.ToInt32(hao)).ToString();
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayTypeRadio = (2089 + Convert.ToInt32(hao)).ToString();
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayTypeRadio = (2212 + Convert.ToInt32(hao)).ToString();
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayTypeRadio = (2849 + Convert.ToInt32(hao)).ToString();
                    break;

            }
            return PlayTypeRadio;
        }

        public string GetWebName()
        {
            return "大小单双";
        }
        /// <summary>
        /// Maps "1" through "10" to the words first through tenth. Any other hao, such as "0" or
        /// "11", returns the empty string, and cName passes it on unchanged.
        /// </summary>
        private string getCName()
        {
            string Cname = "";
            switch (hao)
            {
                case "1":
                    Cname = "first";
                    break;
                case "2":
                    Cname = "second";
                    break;
                case "3":
                    Cname = "third";
                    break;
                case "4":
                    Cname = "fourth";
                    break;
                case "5":
                    Cname = "fifth";
                    break;
                case "6":
                    Cname = "sixth";
                    break;
                case "7":
                    Cname = "seventh";
                    break;
                case "8":
                    Cname = "eighth";
                    break;
                case "9":
                    Cname = "ninth";
                    break;
                case "10":
                    Cname = "tenth";
                    break;
				default:
                    break;
            }
            return Cname;
        }

        /// <summary>
        /// Maps the same place numbers as getCName to 冠军, 亚军, 季军 and 第四名 through 第十名. There is no
        /// default branch, so any other value also returns the empty string.
        /// </summary>
        private string getPlayTypeRadioName()
        {
            string PlayTypeRadioName = "";
            switch (hao)
            {
                case "1":
                    PlayTypeRadioName = "冠军";
                    break;
                case "2":
                    PlayTypeRadioName = "亚军";
                    break;
                case "3":
                    PlayTypeRadioName = "季军";
                    break;
                case "4":
                    PlayTypeRadioName = "第四名";
                    break;
                case "5":
                    PlayTypeRadioName = "第五名";
                    break;
                case "6":
                    PlayTypeRadioName = "第六名";
                    break;
                case "7":
                    PlayTypeRadioName = "第七名";
                    break;
                case "8":
                    PlayTypeRadioName = "第八名";
                    break;
                case "9":
                    PlayTypeRadioName = "第九名";
                    break;
                case "10":
                    PlayTypeRadioName = "第十名";
                    break;
            }
            return PlayTypeRadioName;
        }
    }
}
