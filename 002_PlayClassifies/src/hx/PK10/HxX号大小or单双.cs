/*
 * Places a 大/小/单/双 bet on the position named by hao through the X军X胆orX名X码 play. hao serves
 * directly as the position for the code, description, menu id and method id, so it must parse as
 * an integer.
 */
namespace PlayClassifies.hx.PK10
{
    class HxX号大小or单双 : LocalClassify.X号大小or单双, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodeX军X胆orX名X码(PlanBettingNum, hao);

        /// <summary>
        /// Fixed at 5 whatever the plan holds.
        /// </summary>
        public int Amount => 5;

        public string Desc => hxHelper.GetDesc(hxHelper.WF.X军X胆orX名X码, hao, "", "", hxHelper.GetPlanNumber0(PlanBettingNum));

        public string type => "digital";

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(hao));
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(hao));
        }
    }
}
