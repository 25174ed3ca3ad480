/*
 * Turns an 任选XX码 plan into the IJxPlay form used for 11-choose-5 lotteries. Amount counts the
 * numbers in PlanBettingNum and converts that count to a ticket count through fixed tables chosen
 * by 选X. GetMoney multiplies that ticket count by the unit price and multiple. The inherited 选X
 * value also selects the code name, the radio label and the Shandong or Guangdong radio ID.
 * GetplayType depends only on the lottery. An unlisted lottery or 选X yields an empty string, or 0
 * for Amount.
 */
using System;
using System.Linq;
using PlayClassifies.LocalClassify;
using Newtonsoft.Json;

namespace PlayClassifies.jx.十一选五
{
    /// <summary>
    /// Reads 选X and PlanBettingNum from the base class; 选X is matched against the numerals 一 to 五,
    /// and any other value leaves the names, IDs and amount empty or zero.
    /// </summary>
    internal class JX任选XX码:任选XX码,IJxPlay 
    {
        public string cName
        {
            get
            {
                return this.GetCName();

            }
        }
        public string playTypeName
        {
            get { return "任选复式"; }
        }
        public string PlayTypeRadioName
        {
            get
            {
                return this.GetTypeRadioName();
            }
        }
        public int Amount
        {

            get
            {
                // Splits on spaces and drops empty entries, so repeated spaces do not add numbers;
                // for example "01 02 03 04 05 06" counts as 6, which GetAmount then turns into
                // tickets.
                return GetAmount(PlanBettingNum.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Count());
            }
        }
        /// <summary>
        /// Pick-one charges one ticket per chosen number, while pick-two to pick-five look the
        /// count up in fixed tables; an unlisted 选X returns 0.
        /// </summary>
        private int GetAmount(int v)
        {
            int amount = 0;
            switch (选X)
            {
                case "一":
                    amount = v;
                    break;
                case "二":
                    amount = GetAmount2(v);
                    break;
                case "三":
                    amount = GetAmount3(v);
                    break;
                case "四":
                    amount = GetAmount4(v);
                    break;
                case "五":
                    amount = GetAmount5(v);
                    break;
            }
            return amount;
        }
        /// <summary>
        /// The listed values equal n choose 5; for example, 7 numbers give 21 five-number
        /// combinations, and counts outside 5 to 9 return 0.
        /// </summary>
        private int GetAmount5(int v)
        {
            int amount = 0;
            switch (v)
            {
                case 5:
                    amount = 1;
                    break;
                case 6:
                    amount = 6;
                    break;
                case 7:
                    amount = 21;
                    break;
                case 8:
                    amount = 56;
                    break;
                case 9:
                    amount = 126;
                    break;
            }
            return amount;
        }
        /// <summary>
        /// The listed values equal n choose 4; for example, 8 numbers give 70, and only 6 to 8
        /// numbers are listed, so any other count returns 0.
        /// </summary>
        private int GetAmount4(int v)
        {
            int amount = 0;
            switch (v)
            {
                case 6:
                    amount = 15;
                    break;
                case 7:
                    amount = 35;
                    break;
                case 8:
                    amount = 70;
                    break;
            }
            return amount;
        }
        /// <summary>
        /// The listed values equal n choose 3 for 5 to 7 numbers; for example, 6 numbers give 20,
        /// and any other count returns 0.
        /// </summary>
        private int GetAmount3(int v)
        {
            int amount = 0;
            switch (v)
            {
                case 5:
                    amount = 10;
                    break;
                case 6:
                    amount = 20;
                    break;
                case 7:
                    amount = 35;
                    break;
            }
            return amount;
        }

        /// <summary>
        /// Only 5 and 6 numbers are listed, giving n choose 2 (10 and 15); any other count returns
        /// 0, and GetMoney then returns 0 as well.
        /// </summary>
        private int GetAmount2(int v)
        {
            int amount = 0;
            switch (v)
            {
                case 5:
                    amount = 10;
                    break;
                case 6:
                    amount = 15;
                    break;
            }
            return amount;
        }
        public string GetBetting()
        {
            string strResult = "";
            // Splits on single spaces without dropping empty entries and prepends a space before
            // each piece, so the result starts with a space; TrimStart strips only leading zeros,
            // so "01 10" becomes " 1 10".
            PlanBettingNum.Split(' ').ToList().ForEach(i => { strResult = strResult + " " + i.TrimStart('0'); });
            return strResult;
        }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // For example, six numbers in pick-two give an Amount of 15, so a unit price of 2 at
            // multiple 1 costs 30.
            return   Amount * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            // Only Shandong and Guangdong are mapped; any other lottery returns an empty play-type
            // ID.
            switch (lottery)
            {
                case LocalLotteryEnum.山东十一选五:
                    strResult = "94";
                    break;
                case LocalLotteryEnum.广东十一选五:
                    strResult = "50";
                    break;

            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";
            // Picks the per-lottery radio table; the ID within that table then depends on 选X.
            switch (lottery)
            {
                case LocalLotteryEnum.山东十一选五:
                    strResult =GetSDSYXWRadioID();
                    break;
                case LocalLotteryEnum.广东十一选五:
                    strResult = GetGDSYXWRadioID();
                    break;
            }
            return strResult;
        }
        public string GetWebName() { return "任选复式"; }
        /// <summary>
        /// The Shandong radio IDs run from 435 for pick-one to 439 for pick-five; an unmatched 选X
        /// returns empty.
        /// </summary>
        private string GetSDSYXWRadioID()
        {
            string strResult = "";
            switch (this.选X)
            {
                case "一":
                    strResult = "435";
                    break;
                case "二":
                    strResult = "436";
                    break;
                case "三":
                    strResult = "437";
                    break;
                case "四":
                    strResult = "438";
                    break;
                case "五":
                    strResult = "439";
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// The Guangdong radio IDs run from 277 for pick-one to 281 for pick-five; an unmatched 选X
        /// returns empty.
        /// </summary>
        private string GetGDSYXWRadioID()
        {
            string strResult = "";
            switch (this.选X)
            {
                case "一":
                    strResult = "277";
                    break;
                case "二":
                    strResult = "278";
                    break;
                case "三":
                    strResult = "279";
                    break;
                case "四":
                    strResult = "280";
                    break;
                case "五":
                    strResult = "281";
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// Builds the N-match-N radio label; for example, 选X 三 gives 三中三.
        /// </summary>
        private string GetTypeRadioName()
        {
            string strResult = "";
            switch (this.选X)
            {
                case "一":
                    strResult = "一中一";
                    break;
                case "二":
                    strResult = "二中二";
                    break;
                case "三":
                    strResult = "三中三";
                    break;
                case "四":
                    strResult = "四中四";
                    break;
                case "五":
                    strResult = "五中五";
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// The code name follows RX, the pick count, Z, the pick count; for example, 选X 四 gives
        /// RX4Z4.
        /// </summary>
        private string GetCName()
        {
            string strResult = "";
            switch (this.选X)
            {
                case "一":
                    strResult = "RX1Z1";
                    break;
                case "二":
                    strResult = "RX2Z2";
                    break;
                case "三":
                    strResult = "RX3Z3";
                    break;
                case "四":
                    strResult = "RX4Z4";
                    break;
                case "五":
                    strResult = "RX5Z5";
                    break;
            }
            return strResult;
        }
    }
}
