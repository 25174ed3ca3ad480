/*
 * Sends a 十一选五 大/小/单/双 place bet as a number bet. GetPlanNumber0(PlanBettingNum) feeds both the
 * betting code and the description, and Amount is fixed at 5.
 */
namespace PlayClassifies.hx.十一选五
{
    class HxX位单双 : LocalClassify.X位大小or单双, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCode11p5DWD(hxHelper.GetPlanNumber0(PlanBettingNum), X位);

        public int Amount => 5;

        public string Desc => hxHelper.GetDesc(hxHelper.WF.十一选五X位X码, X位, "", "", hxHelper.GetPlanNumber0(PlanBettingNum));

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.十一选五X位X码);
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.十一选五X位X码);
        }

        public string type => "digital";
    }
}
