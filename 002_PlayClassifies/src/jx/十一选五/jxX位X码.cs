/*
 * Maps an eleven-pick-five position plan onto the site's 定位胆 play. IsMatching reuses the base
 * parser and then turns away the 个 and 十 positions. The base class supplies PlanBettingNum and x位,
 * which GetBetting reformats into the site's bet text. Amount counts the space-separated numbers,
 * and GetMoney multiplies that count by unit price and multiple, so the charge follows the plan's
 * pick count. Only two lotteries get play ids.
 */
using System;
using System.Linq;
using PlayClassifies.LocalClassify;
using Newtonsoft.Json;
namespace PlayClassifies.jx.十一选五
{
    /// <summary>
    /// Eleven-pick-five position bets sent to the site as the 定位胆 play.
    /// </summary>
    internal class jxX位X码 : 十一选五X位X码,IJxPlay 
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
                // RemoveEmptyEntries keeps repeated spaces from counting, e.g. "01  05 09" is 3
                // bets.
                return PlanBettingNum.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Count() ;
            }
            
        }
        /// <summary>
        /// Rejects plans for the 个 and 十 positions even when the base class matches them.
        /// </summary>
        public override bool IsMatching(string str,LocalLotteryEnum localLotteryEnum)
        {
            // x位 is read after this call, so it holds whatever the base parser left in it for this
            // line.
            bool matching= base.IsMatching(str, localLotteryEnum);
            // Returning false here overrides a true base result for 个 and 十; every other position
            // keeps the base result.
            if (this.x位=="个"|this.x位=="十")
            {
                return false;
            }
            return matching;
        }
        /// <summary>
        /// Leading zeros are stripped from each number, e.g. "01 05" becomes " 1 5" with a leading
        /// space, before the position formatting.
        /// </summary>
        public string GetBetting()
        {
            string strResult = "";
            PlanBettingNum.Split(' ').ToList().ForEach(i => { strResult = strResult + " " + i.TrimStart('0'); });

            return jxHelper.Get十一选五X位X码(strResult, x位);
        }
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            // E.g. three numbers at unit price 2.0 with multiple 2 cost 3 × 2 × 2 = 12.
            return Amount * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string strResult = "";
            // Only the two lotteries below get an id. Any other lottery gives an empty string, and
            // GetPlayTypeRadio follows the same rule.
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
                    strResult ="276";
                    break;
            }
            return strResult;
        }
        public string GetWebName() { return "定位胆"; }
    }
}
