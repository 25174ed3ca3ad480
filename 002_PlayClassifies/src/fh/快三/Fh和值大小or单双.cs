/*
 * Sends a 和值 大/小/单/双 plan as one fh SUM order, e.g. 大 gives "SUM@A". Amount is 1, so the stake
 * equals multiplier times unit price.
 */
using System.Collections.Generic;

namespace PlayClassifies.fh.快三
{
    class Fh和值大小or单双 : LocalClassify.和值大小or单双, IFhPlay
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
