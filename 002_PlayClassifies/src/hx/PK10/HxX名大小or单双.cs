/*
 * Places a 大/小/单/双 bet on position X名 through the X军X胆orX名X码 play. GetPlanNumber0 feeds the
 * description, the raw plan feeds the betting code, and Amount is fixed at 5.
 */
namespace PlayClassifies.hx.PK10
{
    class HxX名大小or单双 : LocalClassify.X名大小or单双, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodeX军X胆orX名X码(PlanBettingNum, X名);

        public int Amount => 5;

        public string Desc => hxHelper.GetDesc(hxHelper.WF.X军X胆orX名X码, X名, "", "", hxHelper.GetPlanNumber0(PlanBettingNum));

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
