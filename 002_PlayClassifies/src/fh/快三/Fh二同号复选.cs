/*
 * Sends a 二同号复选 plan as one fh order built by GetPlay二同号, e.g. plan "55" gives "ETH@5". The stake
 * is multiplier times unit price.
 */
using System.Collections.Generic;

namespace PlayClassifies.fh.快三
{
    class Fh二同号复选 : LocalClassify.二同号复选, IFhPlay
    {
        public int Amount => 1;

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            return new List<FHPlaceOrder>() { new FHPlaceOrder() { play = FhHelper.GetPlay二同号(PlanBettingNum), money = double.Parse(bs) * productsMoney } };
        }
    }
}
