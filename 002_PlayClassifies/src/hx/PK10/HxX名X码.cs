/*
 * Sends a 第X名X码 plan for position X名 through the X军X胆orX名X码 play, with one unit per
 * comma-separated number.
 */
using System.Linq;
namespace PlayClassifies.hx.PK10
{
    class HxX名X码 : LocalClassify.第X名X码, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodeX军X胆orX名X码(PlanBettingNum, X名);

        /// <summary>
        /// For example, "01,05,09" counts 3.
        /// </summary>
        public int Amount => PlanBettingNum.Split(',').Count();

        /// <summary>
        /// Commas become spaces only in the description; BettingCode gets the plan with its commas.
        /// </summary>
        public string Desc => hxHelper.GetDesc(hxHelper.WF.X军X胆orX名X码, X名, "", "", PlanBettingNum.Replace(',', ' '));

        public string type => "digital";

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(X名));
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(X名));
        }
    }
}
