/*
 * Presents a racing dragon-tiger pick between two positions, nameNum1 and nameNum2, to the site
 * layer through IJxPlay. The three display names are built from that pair, each with a different
 * spelling of "vs". The ticket count and the stake are fixed at one unit, and the bet string is
 * the plan text with a leading space. GetplayType picks a code from the lottery alone, while
 * GetPlayTypeRadio picks one from both the lottery and the pair. Both return an empty string for
 * any lottery they do not list.
 */
using PlayClassifies.LocalClassify;

namespace PlayClassifies.jx.PK10
{
   /// <summary>
   /// Racing dragon-tiger bets between two positions; each plan is one ticket.
   /// </summary>
   internal class jxXVSX龙虎:XVSX龙虎,IJxPlay 
    {
        /// <summary>
        /// Joins the two positions with lowercase "vs", so positions 1 and 10 give "1vs10";
        /// PlayTypeRadioName below uses "-Vs-" for the same pair, giving "1-Vs-10".
        /// </summary>
        public string cName
        {
            get { return this.nameNum1 + "vs" + this.nameNum2; }
        }
        public string playTypeName
        {
            get { return "龙虎斗"; }
        }
        public string PlayTypeRadioName
        {
            get { return this.nameNum1 + "-Vs-" + this.nameNum2; }
        }
        /// <summary>
        /// Always one ticket, whatever the plan holds; GetMoney uses its own literal 1 rather than
        /// reading this property, so the two must be changed together.
        /// </summary>
        public int Amount { get { return 1; } }

        /// <summary>
        /// The bet string is the plan prefixed with a single space.
        /// </summary>
        public string GetBetting()
        {
            return " "+PlanBettingNum;
        }

        /// <summary>
        /// Stake is unit price × multiple, e.g. 2.0 × 5 = 10.0; with the default Multiple of 1 it
        /// is just the unit price.
        /// </summary>
        public double GetMoney(double UnitPrice, int Multiple = 1)
        {
            return 1*UnitPrice * Multiple;
        }

        public string GetplayType(LocalLotteryEnum lottery)
        {
            // Stays empty for any lottery not matched below; the code here does not depend on
            // which positions are paired.
            string strResult = "";
            
            switch (lottery)
            {
                case LocalLotteryEnum.意大利pk10:
                    strResult = "893";
                    break;
                case LocalLotteryEnum.幸运飞艇:
                    strResult = "976";
                       break;
                   
                       case LocalLotteryEnum.德国pk10:
                        strResult = "434";
                       break;
                       case LocalLotteryEnum.北京pk10:
                        strResult = "408";
                       break;
                   
            }
            return strResult;
        }

        /// <summary>
        /// The pair order matters: positions 3 and 8 give "3VS8", which on 德国pk10 yields "2210",
        /// while 8 and 3 give "8VS3", which no table lists, so the result stays empty.
        /// </summary>
        public string GetPlayTypeRadio(LocalLotteryEnum lottery)
        {
            string strResult = "";
            // Uppercase "VS" is used here for the lookup, while cName uses lowercase "vs". Only
            // the pairs 1-10, 2-9, 3-8, 4-7 and 5-6 are listed; any other pair yields "".
            string typeName = nameNum1 + "VS" + nameNum2;
            // An unlisted lottery skips every inner table and returns the empty string set above.
            switch (lottery)
            {
                   case LocalLotteryEnum.意大利pk10:
                    switch (typeName)
                    {
                        case "1VS10":
                            strResult = "2421";
                            break;
                        case "2VS9":
                            strResult = "2422";
                            break;
                        case "3VS8":
                            strResult = "2423";
                            break;
                        case "4VS7":
                            strResult = "2424";
                            break;
                        case "5VS6":
                            strResult = "2425";
                            break;
                    }
                    break;
                case LocalLotteryEnum.德国pk10:
                    switch (typeName)
                    {
                        case "1VS10":
                            strResult = "2208";
                            break;
                        case "2VS9":
                            strResult = "2209";
                            break;
                        case "3VS8":
                            strResult = "2210";
                            break;
                        case "4VS7":
                            strResult = "2211";
                            break;
                        case "5VS6":
                            strResult = "2212";
                            break;
                    }
                    break;
                case LocalLotteryEnum.北京pk10:
                    switch (typeName)
                    {
                        case "1VS10":
                            strResult = "2075";
                            break;
                        case "2VS9":
                            strResult = "2076";
                            break;
                        case "3VS8":
                            strResult = "2077";
                            break;
                        case "4VS7":
                            strResult = "2078";
                            break;
                        case "5VS6":
                            strResult = "2079";
                            break;

                    }
                    break;
                case LocalLotteryEnum.幸运飞艇:
                    switch (typeName)
                    {
                        case "1VS10":
                            strResult = "2845";
                            break;
                        case "2VS9":
                            strResult = "2846";
                            break;
                        case "3VS8":
                            strResult = "2847";
                            break;
                        case "4VS7":
                            strResult = "2848";
                            break;
                        case "5VS6":
                          strResult="2849";
                            break;

                    }
                    break;                   
            }
            return strResult;
        }

        /// <summary>
        /// Same fixed text as playTypeName.
        /// </summary>
        public string GetWebName() { return "龙虎斗"; }
    }

   
}
