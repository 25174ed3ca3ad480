/*
 * Presents a positional big/small or odd/even pick for eleven-choose-five lotteries to the site
 * layer through IJxPlay. The three names are fixed strings. The ticket count comes from the plan
 * value, and the stake multiplies that count by price and multiple. The bet text is built by
 * jxHelper from the plan value and X位. Both code lookups cover two lotteries and return an empty
 * string for any other.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.十一选五
{
    internal class jxX位大小or单双 : X位大小or单双,IJxPlay 
    {
        public string cName
        {
            get
            {
                return "QSDWD";
            }
        }
        public string playTypeName
        {
            get
            {
                return "定位胆";
            }
        }
        public string PlayTypeRadioName
        {
            get
            {
                return "定位胆";
            }
        }
        public int Amount
        {
            get
            {
                return GetAmount();
            }
        }
        /// <summary>
        /// "大" or "单" count as 6 tickets; every other value counts as 5.
        /// </summary>
        private int GetAmount()
        {
            if (this.PlanBettingNum == "大" | this.PlanBettingNum == "单")
            {
                return 6;
            }
            else { return 5; }
        }
        public string GetBetting()
        {
            return jxHelper.Get十一选五X位大小or单双(this.PlanBettingNum,this.X位);
        }
        /// <summary>
        /// Reads Amount on each call, e.g. plan "大" at unit price 2.0 and multiple 3 gives 6 × 2.0
        /// × 3 = 36.0, while "小" at the same price and multiple gives 30.0.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return Amount * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.山东十一选五:
                    strResult = "93";
                    break;
                case LocalLotteryEnum.广东十一选五:
                     strResult = "48";
                    break;
              
            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";          
            switch (lottery)
            {
                case LocalLotteryEnum.山东十一选五:
                    strResult = "434";
                    break;
                case LocalLotteryEnum.广东十一选五:
                    strResult = "276";
                    break;
              
            }
            return strResult;
        }
        public string GetWebName() { return "定位胆"; }
    }
}
