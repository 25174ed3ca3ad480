/*
 * Turns a five-star position plan into a 定位胆 bet for the jx site. GetBetting takes the position
 * character (个, 十, 百, 千 or 万) from PlayName and passes it, together with PlanBettingNum, to
 * jxHelper.GetX位X码. The other members return fixed names and per-lottery codes. Amount and
 * GetMoney both count the elements of PlanBettingNum, so the bet count and the money always agree.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using PlayClassifies.LocalClassify;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace PlayClassifies.jx.PK10
{
    // 1-5星定位胆
    //定位胆玩法包含五个一星玩法，即：万、千、百、十、个位，需要玩家在万、千、百、十、个位的每个位置至少选择一个号码，每一位有0-9共10个号码可以选择，如：玩家投注万位1、千位2、百位3、十位4、个位5。当开奖号码定位与所选范围相同，即中奖。
    public class JxX位X码 : X位X码, IJxPlay
    {
        public string cName
        {
            get { return "DWD"; }
        }

        public string playTypeName
        {
            get { return "定位胆"; }
        }

        public int Amount
        {
            get { return PlanBettingNum.Count(); }
        }
        public string PlayTypeRadioName
        {
            get
            {
                return "五星定位胆";
            }
        }

        public string GetBetting()
        {

            // For example, "百位" captures "百". If PlayName holds no position character, the match
            // fails, Groups[1] gives an empty string, and that empty string is passed to the
            // helper unchanged.
            Match match = Regex.Match(PlayName, @"([个十百千万])位");

            return jxHelper.GetX位X码(PlanBettingNum, match.Groups[1].ToString());
        }

        public double GetMoney(double UnitPrice, int Multiple = 1)
        {

            // The cost is one unit per picked element, e.g. five picks at unit price 2 and
            // multiple 3 cost 5 * 2 * 3 = 30.
            return PlanBettingNum.Length * UnitPrice * Multiple;
        }
        public string GetplayType(LocalLotteryEnum lottery)
        {
            string PlayType = "";

            // Each supported lottery has its own play code; any lottery not listed falls through
            // and gets the empty string.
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

            // Uses the same four lotteries as GetplayType; an unlisted lottery also returns the
            // empty string here.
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
