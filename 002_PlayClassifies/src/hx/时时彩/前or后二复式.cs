/*
 * Uses the same base class and hxHelper calls as the 单式 class, except that type is always
 * "digital". Amount is the count stored in X注, and the ids come from GetMethodId直选计划 by 前后 and 单复.
 */
namespace PlayClassifies.hx.时时彩
{
    class 前or后二复式 : LocalClassify.前后X单复式X注, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCode前or后二单复式(PlanBettingNum);

        public int Amount => int.Parse(X注);

        public string Desc => hxHelper.GetDesc(hxHelper.WF.前or后二单复式, X注, 前后, 单复, PlanBettingNum);

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId直选计划(lottery, 前后, 单复)[0];
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId直选计划(lottery, 前后, 单复)[1];
        }

        public string type => "digital";
    }
}
