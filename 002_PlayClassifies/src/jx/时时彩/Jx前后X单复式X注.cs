/*
 * Presents a front or back, two- or three-star direct pick, single or compound, to the site layer
 * through IJxPlay. Four text parts drive everything. 前后, 二三 and 单复 are concatenated as the key for
 * cName and for every radio-id table, 二三 alone chooses the play type name and each lottery's play
 * type code, and X注 gives the ticket count that GetMoney multiplies. GetBetting reshapes
 * single-entry plans into a '|'-joined list. The lookups return an empty string when the lottery
 * or the part combination is not listed, while Amount and GetBetting can throw on malformed input.
 */
using PlayClassifies.LocalClassify;
using System;
using System.Linq;
namespace PlayClassifies.jx.时时彩
{
    /// <summary>
    /// Maps front/back two- or three-star direct plans (single or compound) onto the site's codes.
    /// </summary>
    internal class Jx前后X单复式X注:前后X单复式X注,IJxPlay 
    {
        public string cName
        {
            // Comes from the eight-way table in GetcName, so a part combination outside it gives
            // an empty name.
            get { return this.GetcName(); }
        }
        public string playTypeName
        {
            // Depends only on 二三, so 前 and 后 plans of the same length share one name.
            get { return this.GetplayTypeName(); }
        }
        public string PlayTypeRadioName
        {
            // Built by concatenation rather than a table, so it is never empty, even when the
            // other lookups are.
            get { return this.GetPlayTypeRadioName(); }
        }
        /// <summary>
        /// The ticket count is the 注 text parsed as an integer; int.Parse throws if that text is
        /// not a plain number.
        /// </summary>
        public int Amount
        {
            get { return int.Parse(X注); }
        }
        /// <summary>
        /// Single (单) entries are split on spaces, dropping empty entries, and rejoined with '|',
        /// e.g. "123 456" becomes "123|456". Compound bets pass through unchanged.
        /// </summary>
        public string GetBetting()
        {
            string strResult = "";
            // Only the exact text "单" takes the split path; "复" and any other value go through
            // unchanged.
            if (单复 == "单")
            {
                // Each entry gets a trailing '|', so "123 456" first builds "123|456|". A plan
                // that is empty or only spaces builds nothing, and the Substring below then throws
                // because the length is zero, so single plans must hold at least one entry.
                PlanBettingNum.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(i => { strResult = strResult + i + "|"; });
                // Drops the trailing '|' that the loop appends after the last entry.
                strResult = strResult.Substring(0, strResult.Length - 1);
            }
            else { strResult = PlanBettingNum; }
            return strResult;
        }
        /// <summary>
        /// Parses X注 again on each call through Amount, e.g. X注 "10", unit price 2.0 and multiple 3
        /// give 10 × 2.0 × 3 = 60.0.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return Amount * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";           
            // Each listed lottery hands off to its own helper keyed only on 二三; any other lottery
            // leaves the result empty.
            switch (lottery)
            {
               
                case LocalLotteryEnum.重庆时时彩:
                    strResult = GetPlayTypeCQ();
                    break;
                case LocalLotteryEnum.新腾讯分分彩:
                    strResult = GetPlayTypeXTX();
                    break;
                case LocalLotteryEnum.黑龙江时时彩:
                    strResult = GetPlayTypeHLJ();
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    strResult = GetPlayTypeXJ();
                    break;
                case LocalLotteryEnum.天津时时彩:
                    strResult = GetPlayTypeTJ();
                    break;

            }
            return strResult;
        }
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";           
            // Each listed lottery hands off to a table keyed on the full 前后 + 二三 + 单复 text, so
            // unlike GetplayType the code can differ between front and back and between single and
            // compound bets.
            switch (lottery)
            {
               
                case LocalLotteryEnum.重庆时时彩:
                    strResult = GetCQSSCRadioID();
                    break;
                case LocalLotteryEnum.新腾讯分分彩:
                    strResult = GetXTXRadioID();
                    break;
                case LocalLotteryEnum.黑龙江时时彩:
                    strResult = GetHLJRadioID();
                    break;
                case LocalLotteryEnum.新疆时时彩:
                    strResult = GetXJRadioID();
                    break;
                case LocalLotteryEnum.天津时时彩:
                    strResult = GetTJRadioID();
                    break;

            }
            return strResult;
        }
        /// <summary>
        /// Returns the same text as playTypeName.
        /// </summary>
        public string GetWebName() { return GetplayTypeName(); }
        /// <summary>
        /// The switch key is 前后 + 二三 + 单复 concatenated, e.g. "前" + "三" + "单" gives "前三单". A
        /// combination not listed yields "".
        /// </summary>
        private string GetcName()
        {
            // Starts empty so that any combination not in the table returns "" rather than null.
            string cName = "";
            // Concatenation order is 前后, then 二三, then 单复, and each part must be one listed
            // character: for example "前" + "三" + "复式" gives "前三复式", which matches no case.
            switch (this.前后 + this.二三 + this.单复)
            {
                case "前二复":
                    cName = "QEZX";
                    break;
                case "前二单":
                    cName = "QEDS";
                    break;
                case "后二复":
                    cName = "EXZX";
                    break;
                case "后二单":
                    cName = "EXDS";
                    break;
                case "前三复":
                    cName = "QSZX";
                    break;
                case "前三单":
                    cName = "QSZXDS";
                    break;
                case "后三复":
                    cName = "SXZX";
                    break;
                case "后三单":
                    cName = "SXZXDS";
                    break;
            }
            return cName;
        }

        /// <summary>
        /// Lists all eight combinations, so for this lottery every recognised plan gets a radio id.
        /// </summary>
        private string GetCQSSCRadioID()
        {
            string radioId = "";
            switch (this.前后 + this.二三 + this.单复)
            {
                case "前二复":
                    radioId = "177";
                    break;
                case "前二单":
                    radioId = "178";
                    break;
                case "后二复":
                    radioId = "179";
                    break;
                case "后二单":
                    radioId = "180";
                    break;
                case "前三复":
                    radioId = "165";
                    break;
                case "前三单":
                    radioId = "166";
                    break;
                case "后三复":
                    radioId = "169";
                    break;
                case "后三单":
                    radioId = "170";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// This lottery lists only five of the eight combinations; the rest get an empty radio id.
        /// </summary>
        private string GetXTXRadioID()
        {
            string radioId = "";
            // Missing here are 后二复, 后二单 and 后三单. GetPlayTypeXTX still returns a code for both 二
            // and 三, so such plans get a play type but an empty radio id.
            switch (this.前后 + this.二三 + this.单复)
            {
                case "前二复":
                    radioId = "2233";
                    break;
                case "前二单":
                    radioId = "2234";
                    break;
                case "前三复":
                    radioId = "2223";
                    break;
                case "前三单":
                    radioId = "2224";
                    break;
                case "后三复":
                    radioId = "2227";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// Covers all eight combinations, like the table for 重庆时时彩.
        /// </summary>
        private string GetHLJRadioID()
        {
            string radioId = "";
            switch (this.前后 + this.二三 + this.单复)
            {
                case "前二复":
                    radioId = "2610";
                    break;
                case "前二单":
                    radioId = "2611";
                    break;
                case "后二复":
                    radioId = "2612";
                    break;
                case "后二单":
                    radioId = "2613";
                    break;
                case "前三复":
                    radioId = "2761";
                    break;
                case "前三单":
                    radioId = "2762";
                    break;
                case "后三复":
                    radioId = "2765";
                    break;
                case "后三单":
                    radioId = "2766";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// All eight combinations appear here and in the table after it.
        /// </summary>
        private string GetXJRadioID()
        {
            string radioId = "";
            switch (this.前后 + this.二三 + this.单复)
            {
                case "前二复":
                    radioId = "400";
                    break;
                case "前二单":
                    radioId = "401";
                    break;
                case "后二复":
                    radioId = "402";
                    break;
                case "后二单":
                    radioId = "403";
                    break;
                case "前三复":
                    radioId = "388";
                    break;
                case "前三单":
                    radioId = "389";
                    break;
                case "后三复":
                    radioId = "392";
                    break;
                case "后三单":
                    radioId = "393";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// Same eight keys again; only the codes differ between lotteries.
        /// </summary>
        private string GetTJRadioID()
        {
            string radioId = "";
            switch (this.前后 + this.二三 + this.单复)
            {
                case "前二复":
                    radioId = "716";
                    break;
                case "前二单":
                    radioId = "717";
                    break;
                case "后二复":
                    radioId = "718";
                    break;
                case "后二单":
                    radioId = "719";
                    break;
                case "前三复":
                    radioId = "704";
                    break;
                case "前三单":
                    radioId = "705";
                    break;
                case "后三复":
                    radioId = "708";
                    break;
                case "后三单":
                    radioId = "709";
                    break;
            }
            return radioId;
        }
        /// <summary>
        /// Only 二 and 三 are recognised; any other value gives an empty play type name and empty
        /// play type codes.
        /// </summary>
        private string GetplayTypeName()
        {
            string playTypeName = "";
            switch (this.二三)
            {
                case "二":
                    playTypeName = "二星直选";
                    break;
                case "三":
                    playTypeName = "三星直选";
                    break;
            }
            return playTypeName;
        }
        /// <summary>
        /// Builds the radio label from the parts, e.g. 后, 二 and 复 give "后二直选复式".
        /// </summary>
        private string GetPlayTypeRadioName()
        {
            // Does no checking, so unrecognised parts pass straight into the label; for 前, 三 and 单
            // it gives "前三直选单式".
            return this.前后 + this.二三 + "直选" + this.单复 + "式";
        }
        /// <summary>
        /// This helper and the four below share one shape: a two-way switch on 二三 that gives one
        /// code per star count for their lottery and "" for anything else.
        /// </summary>
        private string GetPlayTypeXTX()
        {
            string playType = "";
            switch (this.二三)
            {
                case "二":
                    playType = "850";
                    break;
                case "三":
                    playType = "848";
                    break;
            }
            return playType;
        }
        /// <summary>
        /// Keyed on 二三 only, so 前二 and 后二 plans for this lottery get the same code, "3".
        /// </summary>
        private string GetPlayTypeCQ()
        {
            string playType = "";
            switch (this.二三)
            {
                case "二":
                    playType = "3";
                    break;
                case "三":
                    playType = "1";
                    break;
            }
            return playType;
        }
        private string GetPlayTypeHLJ()
        {
            string playType = "";
            switch (this.二三)
            {
                case "二":
                    playType = "922";
                    break;
                case "三":
                    playType = "920";
                    break;
            }
            return playType;
        }
        private string GetPlayTypeXJ()
        {
            string playType = "";
            switch (this.二三)
            {
                case "二":
                    playType = "82";
                    break;
                case "三":
                    playType = "80";
                    break;
            }
            return playType;
        }
        /// <summary>
        /// The last helper follows the same pattern. A new lottery needs a helper like this plus a
        /// case in GetplayType, and a radio table plus a case in GetPlayTypeRadio.
        /// </summary>
        private string GetPlayTypeTJ()
        {
            string playType = "";
            switch (this.二三)
            {
                case "二":
                    playType = "175";
                    break;
                case "三":
                    playType = "173";
                    break;
            }
            return playType;
        }
    }
}
