/*
 * Describes an X军X胆 plan for the hx interface. The betting code, description, menu id and method
 * id all come from hxHelper, using the X军X胆orX名X码 play and the position from getWei(Jun). The
 * stake is Amount times unit price times multiplier.
 */
namespace PlayClassifies.hx.PK10
{
    class HxX军X胆 : LocalClassify.X军X胆, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodeX军X胆orX名X码(PlanBettingNum, hxHelper.getWei(Jun));

        /// <summary>
        /// Amount comes from the Dan field, not from counting the plan's numbers.
        /// </summary>
        public int Amount => int.Parse(Dan);

        public string Desc => hxHelper.GetDesc(hxHelper.WF.X军X胆orX名X码, hxHelper.getWei(Jun), "", "", PlanBettingNum);

        public string type => "digital";

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            // getWei's result must parse as an integer, or int.Parse throws.
            return hxHelper.GetMenuid(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(hxHelper.getWei(Jun)));
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.X军X胆orX名X码, int.Parse(hxHelper.getWei(Jun)));
        }
    }
}
