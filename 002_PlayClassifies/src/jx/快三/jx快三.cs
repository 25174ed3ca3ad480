/*
 * Adapts four 快三 plays to IJxPlay, and each class maps its base play to play-type and radio IDs
 * for 江苏快三 and 法国五分快三. Names in each class are fixed strings, except for the sum play, where the
 * 大小单双 value serves as every name and also picks which ID pair is returned. The classes count the
 * stake differently: the three-different play and the two-different play charge per
 * comma-separated entry of PlanBettingNum, while the pair and sum plays charge a single unit.
 * cName is empty in all four classes. Any other lottery yields empty IDs.
 */
using Newtonsoft.Json;
using PlayClassifies.LocalClassify;
using System;
using System.Linq;
namespace PlayClassifies.jx.快三
{
    /// <summary>
    /// Amount and GetMoney both count comma-separated entries; for example, "123,456" at unit price
    /// 2 costs 4, and an empty plan still counts as one entry because Split returns a single empty
    /// piece.
    /// </summary>
    internal class jx三不同号通选:三不同号通选,IJxPlay 
    {
        public string cName
        {
            get { return ""; }
        }
        public string playTypeName
        {
            get { return "三不同号"; }
        }
        public string PlayTypeRadioName
        {
            get { return "标准选号"; }
        }
        public int Amount { get { return PlanBettingNum.Split(',').ToList().Count(); } }
        public string GetBetting() { return PlanBettingNum; }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return PlanBettingNum.Split(',').ToList().Count() * UnitPrice * Multiple;
        }
        /// <summary>
        /// Returns an empty play-type ID for lotteries other than the two listed here.
        /// </summary>
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.江苏快三:
                    strResult = "140";
                    break;
                    case LocalLotteryEnum.法国五分快三:
                         strResult = "946";
                        break;
            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.江苏快三:
                    strResult = "612";
                    break;
                case LocalLotteryEnum.法国五分快三:
                    strResult = "2787";
                    break;
            }
            return strResult;
        }
        public string GetWebName() { return "三不同号"; }
    }
    /// <summary>
    /// Amount is fixed at 6 whatever the plan holds.
    /// </summary>
    internal class jx二不同号:二不同号,IJxPlay 
    {
        public string cName
        {
            get { return ""; }
        }
        public string playTypeName
        {
            get { return "二不同号"; }
        }
        public string PlayTypeRadioName
        {
            get { return "二不同号"; }
        }
        public int Amount { get { return 6; } }
        public string GetBetting() { return PlanBettingNum; }
        /// <summary>
        /// Does not read Amount; it charges per comma-separated entry, so "12,34" gives 2 × unit
        /// price × multiple while Amount stays 6.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return PlanBettingNum.Split(',').ToList().Count() * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.江苏快三:
                    strResult = "145";
                    break;
                case LocalLotteryEnum.法国五分快三:
                    strResult = "951";
                    break;
            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.江苏快三:
                    strResult = "621";
                    break;
                case LocalLotteryEnum.法国五分快三:
                    strResult = "2796";
                    break;
            }
            return strResult;
        }
        public string GetWebName() { return "二不同号"; }
    }
    /// <summary>
    /// Treats the whole plan as one bet: Amount and GetMoney both use a count of 1.
    /// </summary>
    internal class jx二同号复选:二同号复选,IJxPlay 
    {
        public string cName
        {
            get { return ""; }
        }
        public string playTypeName
        {
            get { return "二同号复选"; }
        }
        public string PlayTypeRadioName
        {
            get { return "二同号复选"; }
        }
        public int Amount { get { return 1; } }
        /// <summary>
        /// Appends an asterisk to the plan string; for example, plan "11" becomes "11*".
        /// </summary>
        public string GetBetting() { return PlanBettingNum+"*"; }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return 1 * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.江苏快三:
                    strResult = "144";
                    break;
                case LocalLotteryEnum.法国五分快三:
                    strResult = "950";
                    break;
            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";
            switch (lottery)
            {
                case LocalLotteryEnum.江苏快三:
                    strResult = "620";
                    break;
                case LocalLotteryEnum.法国五分快三:
                    strResult = "2795";
                    break;
            }
            return strResult;
        }
        public string GetWebName() { return "二同号复选"; }
    }
    /// <summary>
    /// Serves both sum-size and sum-parity plays; the inherited 大小单双 value is returned as the play
    /// name, radio name and web name.
    /// </summary>
    internal class jx和值大小or单双:和值大小or单双,IJxPlay 
    {
        public string cName
        {
            get { return ""; }
        }
        public string playTypeName
        {
            get { return this.大小单双; }
        }
        public string PlayTypeRadioName
        {
            get { return this.大小单双; }
        }
        public int Amount { get { return 1; } }
        public string GetBetting() { return PlanBettingNum; }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // Charges one unit regardless of how many entries the plan contains.
            return 1 * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            // This is an exact match on 大小, so any other value, including null or unexpected text,
            // falls through to the parity IDs.
            if (this.大小单双 == "大小")
            {
                switch (lottery)
                {
                    case LocalLotteryEnum.江苏快三:
                        strResult = "147";
                        break;
                    case LocalLotteryEnum.法国五分快三:
                        strResult = "953";
                        break;
                }
            }
            else
            {
                switch (lottery)
                {
                    case LocalLotteryEnum.江苏快三:
                        strResult = "148";
                        break;
                    case LocalLotteryEnum.法国五分快三:
                        strResult = "954";
                        break;
                }
            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";
            // Applies the same test as GetplayType, so the play-type ID and radio ID always come
            // from the same branch.
            if (this.大小单双 == "大小")
            {
                switch (lottery)
                {
                    case LocalLotteryEnum.江苏快三:
                        strResult = "625";
                        break;
                    case LocalLotteryEnum.法国五分快三:
                        strResult = "2800";
                        break;
                }
            }
            else {
                switch (lottery)
                {
                    case LocalLotteryEnum.江苏快三:
                        strResult = "626";
                        break;
                    case LocalLotteryEnum.法国五分快三:
                        strResult = "2801";
                        break;
                }
            }
            return strResult;
        }
        public string GetWebName() { return this.大小单双; }
    }
}
