/*
 * Sends a 十一选五 任选 plan whose numbers are space-separated. The code joins them with '&', so "01 02
 * 03" gives "01&02&03".
 */
using System.Linq;

namespace PlayClassifies.hx.十一选五
{
    class Hx任选XX码 : LocalClassify.任选XX码, IHxPlay
    {
        public string BettingCode => PlanBettingNum.Replace(' ', '&');

        /// <summary>
        /// A combination count from GetAmount组合, taking the pick size read from 选X and the number
        /// of space-separated entries.
        /// </summary>
        public int Amount => hxHelper.GetAmount组合(hxHelper.GetDigitalNumber(选X), PlanBettingNum.Split(' ').ToList().Count);

        public string Desc => hxHelper.GetDesc(hxHelper.WF.任选XX码, 选X, "", "", PlanBettingNum);

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            // GetMethodID任选 is read as a pair, with index 0 used as the menu id and index 1 as the
            // method id.
            return hxHelper.GetMethodID任选(lottery, 选X)[0];
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodID任选(lottery, 选X)[1];
        }

        public string type => "digital";
    }
}
