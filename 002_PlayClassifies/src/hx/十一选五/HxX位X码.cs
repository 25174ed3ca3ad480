/*
 * Sends a 十一选五 place bet whose code comes from GetBetCode11p5DWD with position x位. The menu and
 * method ids depend only on the lottery and the 十一选五X位X码 play, not on the position.
 */
namespace PlayClassifies.hx.十一选五
{
    class HxX位X码 : LocalClassify.十一选五X位X码, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCode11p5DWD(PlanBettingNum, x位);

        /// <summary>
        /// Amount is read from x码 through GetDigitalNumber rather than by counting the plan.
        /// </summary>
        public int Amount => hxHelper.GetDigitalNumber(x码);

        public string Desc => hxHelper.GetDesc(hxHelper.WF.十一选五X位X码, x位, "", "", PlanBettingNum);

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.十一选五X位X码);
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.十一选五X位X码);
        }

        public string type =>  "digital";
    }
}
