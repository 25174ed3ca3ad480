/*
 * Sends a 大/小/单/双 bet on one digit place as a single fh order, e.g. 千 with 单 gives "BL4@C". The
 * stake is multiplier times unit price.
 */
using System.Collections.Generic;

namespace PlayClassifies.fh.时时彩
{
    class FhX位大小or单双 : LocalClassify.X位大小or单双, IFhPlay
    {
        public int Amount => 1;

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs) => new List<FHPlaceOrder>() { new FHPlaceOrder() { play = FhHelper.GetPlayDXDSssc(X位, PlanBettingNum), money = double.Parse(bs) * productsMoney } };
    }
}
