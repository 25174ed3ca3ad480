/*
 * Places a 大/小/单/双 bet on one 军 position through the X军X胆orX名X码 play. The plan goes to the same
 * hxHelper builders as a direct number bet.
 */
namespace PlayClassifies.hx.PK10
{
    class HxX军大小or单双 : LocalClassify.X军大小or单双, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodeX军X胆orX名X码(PlanBettingNum, hxHelper.getWei(X军));

        /// <summary>
        /// Fixed at 5 whatever the plan holds, so BettingMoney is five times unit price times
        /// multiplier.
        /// </summary>
        public int Amount => 5;

        /// <summary>
        /// The description uses GetPlanNumber0(PlanBettingNum), while BettingCode passes the plan
        /// unchanged.
        /// </summary>
        public string Desc => hxHelper.GetDesc(hxHelper.WF.X军X胆orX名X码, hxHelper.getWei(X军), "", "", hxHelper.GetPlanNumber0(PlanBettingNum));

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(hxHelper.getWei(X军)));
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(hxHelper.getWei(X军)));
        }

        public string type => "digital";
    }
}
