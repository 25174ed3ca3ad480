/*
 * Builds a 定位胆 bet for one place from a comma-separated list of numbers. GetBetting passes
 * PlanBettingNum and the inherited Jun value to jxHelper.GetX军X胆. The bet count is the number of
 * comma-separated items. The play and radio codes are the same as those of the other 定位胆 classes
 * in this folder.
 */
using PlayClassifies.LocalClassify;
using System.Linq;

namespace PlayClassifies.jx.PK10
{
    //定位胆单pid
    internal class JxX军X胆 : X军X胆, IJxPlay
    {
        public string cName
        {
            get { return "dwd"; }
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
            // Counts the items by splitting on commas, e.g. "2,5,9" gives 3. An empty string still
            // splits into one item, so it counts as 1.
            get { return PlanBettingNum.Split(',').Count(); }
        }
        
       

        public string GetBetting()
        {
           
            return  jxHelper.GetX军X胆(PlanBettingNum, Jun);
        }
        
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            
            // Uses the same split count as Amount, so "2,5,9" at unit price 2 and multiple 1 costs
            // 3 * 2 * 1 = 6.
            return PlanBettingNum.Split(',').Count() * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // Lotteries not listed here return the empty string, as GetPlayTypeRadio does below.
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
