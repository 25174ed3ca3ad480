/*
 * Sends a 时时彩 总和 大/小/单/双 plan as one fh SUM order through Get总和DXDS, e.g. 双 gives "SUM@D". Amount
 * is 1, so the stake is multiplier times unit price.
 */
using System.Collections.Generic;

namespace PlayClassifies.fh.时时彩
{
    class Fh总和大小or单双 : LocalClassify.总和大小or单双, IFhPlay
    {
        public int Amount => 1;

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            return new List<FHPlaceOrder>() { new FHPlaceOrder() { play = FhHelper.Get总和DXDS(PlanBettingNum), money = double.Parse(bs) * productsMoney } };
        }
    }
}
