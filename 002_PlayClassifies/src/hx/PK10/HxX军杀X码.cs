/*
 * Sends a kill plan for one 军 position as a direct number bet. GetExceptedNumber(PlanBettingNum)
 * supplies the numbers for both the betting code and the description.
 */
namespace PlayClassifies.hx.PK10
{
    class HxX军杀X码 : LocalClassify.X军杀X码, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodeX军X胆orX名X码(hxHelper.GetExceptedNumber(PlanBettingNum), hxHelper.getWei(X军));

        /// <summary>
        /// For example, X码 "3" gives 7. The count comes from X码, not from the numbers
        /// GetExceptedNumber returns.
        /// </summary>
        public int Amount => 10 - int.Parse(X码);

        public string Desc => hxHelper.GetDesc(hxHelper.WF.X军X胆orX名X码, hxHelper.getWei(X军), "", "", hxHelper.GetExceptedNumber(PlanBettingNum));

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
