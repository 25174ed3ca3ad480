/*
 * Adapts front, middle and back three-star group-select composite bets, in the 组六 or 组三 form, to
 * IJxPlay for five 时时彩 lotteries. The X复式 field fixes the ticket count and also supplies the last
 * letter of the code name, and 前中后 supplies the code name's prefix. GetPlayTypeRadio first picks a
 * per-lottery table and then looks up the full PlayName text in it. An unlisted lottery, position
 * or PlayName leaves the result empty.
 */
using PlayClassifies.LocalClassify;
namespace PlayClassifies.jx.时时彩
{
    /// <summary>
    /// Names come from the inherited fields 前中后, X复式 and PlayName; the radio tables match PlayName
    /// rather than the other two fields, so the fields must describe the same play.
    /// </summary>
    class Jx前中后三组X复式:前中后三组X复式,IJxPlay 
    {
        public string cName
        {
            get { return this.GetcName(); }

        }
        public string playTypeName { get { return "三星组选"; } }
        /// <summary>
        /// The radio name is the PlayName itself, which is also the key the radio-ID tables match.
        /// </summary>
        public string PlayTypeRadioName { get { return PlayName; } }

        public int Amount
        {
            get
            {
                // This is an exact test for 六; any other value is priced at 168 tickets, so, for
                // example, 六 at unit price 2 and multiple 3 costs 336 × 2 × 3 = 2016.
                if (X复式 == "六")
                {
                    return 336;
                }
                else
                {
                    return 168;
                }
            }
        }
        public string GetBetting() { return PlanBettingNum; }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return Amount * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";           
            // Only these five lotteries are mapped; any other lottery yields an empty play-type
            // ID.
            switch (lottery)
            {
               
                case LocalLotteryEnum.重庆时时彩:
                    strResult = "2";
                    break;
                case LocalLotteryEnum.新腾讯分分彩:
                    strResult = "849";
                    break;
                case LocalLotteryEnum.黑龙江时时彩:
                      strResult = "921";
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    strResult = "81";
                    break;
                case LocalLotteryEnum.天津时时彩:
                    strResult = "174";
                    break;
              

            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";           
            // Each table matches only the six listed PlayName texts, so a PlayName outside them
            // yields an empty radio ID.
            switch (lottery)
            {
               
                case LocalLotteryEnum.重庆时时彩:
                    strResult = GetCQSSCRadioID();
                    break;
                case LocalLotteryEnum.新腾讯分分彩:
                    strResult = GetXTXFFCRadioID();
                    break;
                case LocalLotteryEnum.黑龙江时时彩:
                    strResult = GetHLJSSCRadioID();
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    strResult = GetXJSSCRadioID();
                    break;
                case LocalLotteryEnum.天津时时彩:
                    strResult = GetTJSSCRadioID();
                    break;

            }
            return strResult;
        }
        public string GetWebName() { return "三星组选"; }
        /// <summary>
        /// For example, 前中后 "后" with X复式 "六" gives SXZUL, and "中" with any other X复式 gives ZSZUS;
        /// an unmatched 前中后 returns an empty string.
        /// </summary>
        private string GetcName()
        {
            string cName = "";
            switch (前中后)
            {
                case "前":
                    cName = "QSZU" + 组X();
                    break;
                case "中":
                    cName = "ZSZU" + 组X();
                    break;
                case "后":
                    cName = "SXZU" + 组X();
                    break;
            }
            return cName;
        }
        /// <summary>
        /// Returns L for 六 and S for any other value, matching the two-way split used by Amount.
        /// </summary>
        private string 组X()
        {
            if (X复式 == "六")
            {
                return "L";
            }
            else { return "S"; }
        }
        /// <summary>
        /// The middle and back rows are not contiguous (174–175, then 254–255), so each ID must be
        /// read from the table rather than derived from a neighbour.
        /// </summary>
        private string GetCQSSCRadioID()
        {
            string radioId = "";
            switch (this.PlayName)
            {
                case "前三组六复式":
                    radioId = "171";
                    break;
                case "前三组三复式":
                    radioId = "172";
                    break;
                case "中三组六复式":
                    radioId = "174";
                    break;
                case "中三组三复式":
                    radioId = "175";
                    break;
                case "后三组六复式":
                    radioId = "254";
                    break;
                case "后三组三复式":
                    radioId = "255";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// Only the front and back plays are listed, so a 中三 play on this lottery returns an empty
        /// radio ID.
        /// </summary>
        private string GetXTXFFCRadioID()
        {
            string radioId = "";
            switch (this.PlayName)
            {
                case "前三组六复式":
                    radioId = "2229";
                    break;
                case "前三组三复式":
                    radioId = "2230";
                    break;
                case "后三组六复式":
                    radioId = "2248";
                    break;
                case "后三组三复式":
                    radioId = "2249";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// Here the six IDs run consecutively from 2604 to 2609 in front, middle, back order, with
        /// 组六 before 组三 in each pair.
        /// </summary>
        private string GetHLJSSCRadioID()
        {
            string radioId = "";
            switch (this.PlayName)
            {
                case "前三组六复式":
                    radioId = "2604";
                    break;
                case "前三组三复式":
                    radioId = "2605";
                    break;
                case "中三组六复式":
                    radioId = "2606";
                    break;
                case "中三组三复式":
                    radioId = "2607";
                    break;
                case "后三组六复式":
                    radioId = "2608";
                    break;
                case "后三组三复式":
                    radioId = "2609";
                    break;
            }
            return radioId;
        }
        private string GetXJSSCRadioID()
        {
            string radioId = "";
            switch (this.PlayName)
            {
                case "前三组六复式":
                    radioId = "394";
                    break;
                case "前三组三复式":
                    radioId = "395";
                    break;
                case "中三组六复式":
                    radioId = "396";
                    break;
                case "中三组三复式":
                    radioId = "397";
                    break;
                case "后三组六复式":
                    radioId = "398";
                    break;
                case "后三组三复式":
                    radioId = "399";
                    break;
            }
            return radioId;
        }
        private string GetTJSSCRadioID()
        {
            string radioId = "";
            switch (this.PlayName)
            {
                case "前三组六复式":
                    radioId = "710";
                    break;
                case "前三组三复式":
                    radioId = "711";
                    break;
                case "中三组六复式":
                    radioId = "712";
                    break;
                case "中三组三复式":
                    radioId = "713";
                    break;
                case "后三组六复式":
                    radioId = "714";
                    break;
                case "后三组三复式":
                    radioId = "715";
                    break;
            }
            return radioId;
        }
    }
}
