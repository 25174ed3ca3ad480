/*
 * Sends a 时时彩 大/小/单/双 place bet through the DWD play. The plan is converted with GetPlanNumber1
 * for both the code and the description, and Amount is fixed at 5.
 */
namespace PlayClassifies.hx.时时彩
{
    class HxX位大小or单双 : LocalClassify.X位大小or单双, IHxPlay
    {
        /// <summary>
        /// This uses GetPlanNumber1, where the PK10 and 十一选五 classes use GetPlanNumber0.
        /// </summary>
        public string BettingCode => hxHelper.GetBetCodex位x码(hxHelper.GetPlanNumber1(PlanBettingNum), X位);

        public int Amount => 5;

        public string Desc => hxHelper.GetDesc(hxHelper.WF.DWD, X位, "", "", hxHelper.GetPlanNumber1(PlanBettingNum));

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.DWD);
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.DWD);
        }

        public string type =>"digital";
    }
}
