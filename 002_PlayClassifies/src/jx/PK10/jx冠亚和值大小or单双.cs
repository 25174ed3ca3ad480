/*
 * Formats a bet on the big/small or odd/even of the first two places' sum (冠亚和) as one text line
 * counted as a single bet. It also supplies per-lottery play and radio codes, which differ from
 * the 定位胆 codes used by the other classes in this folder. No parsing happens: the pick goes into
 * the text exactly as given.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.PK10
{
    internal class jx冠亚和值大小or单双 : 冠亚和值大小or单双, IJxPlay
    {
        public string cName
        {
            get { return "gyh"; }
        }

        public string playTypeName
        {
            get { return "冠亚和"; }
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
            get { return 1; }
        }

        public string GetBetting()
        {

            // For example, PlanBettingNum "大" yields "冠亚和 冠亚大 1". The pick is inserted unchanged
            // between the fixed prefix and the trailing " 1".
            return "冠亚和 冠亚" + PlanBettingNum + " 1";
        }


        public double GetMoney(double UnitPrice, int Multiple = 1)
        {

            // A single bet, so the cost is unit price times multiple, e.g. 2 * 4 = 8.
            return 1 * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // Each supported lottery has its own 冠亚和 play code; any lottery not listed gets the
            // empty string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayType = "886";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayType = "250";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayType = "427";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayType = "969";
                    break;

            }
            return PlayType;
        }

        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string PlayTypeRadio = "";

            // Same four lotteries as GetplayType; an unlisted lottery returns the empty string.
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    PlayTypeRadio = "2409";
                    break;
                case LocalLotteryEnum.北京pk10:
                    PlayTypeRadio = "1067";
                    break;
                case LocalLotteryEnum.德国pk10:
                    PlayTypeRadio = "2196";
                    break;

                case LocalLotteryEnum.幸运飞艇:
                    PlayTypeRadio = "2833";
                    break;

            }
            return PlayTypeRadio;
        }

        public string GetWebName()
        {
            return "冠亚和";
        }

        
    }
}
