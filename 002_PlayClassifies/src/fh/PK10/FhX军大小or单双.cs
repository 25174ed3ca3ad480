/*
 * Builds a single fh order for a 大/小/单/双 bet on one position. Amount is therefore fixed at 1 and
 * the stake is multiplier times unit price.
 */
using System.Collections.Generic;

namespace PlayClassifies.fh.PK10
{
    class FhX军大小or单双 : LocalClassify.X军大小or单双, IFhPlay
    {
        public int Amount => 1;

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        /// <summary>
        /// X军 goes through GetPlayDXDS, so 亚 with 大 gives "BL2@A".
        /// </summary>
        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs) => new List<FHPlaceOrder>() { new FHPlaceOrder() { play = FhHelper.GetPlayDXDS(X军, PlanBettingNum), money = double.Parse(bs) * productsMoney } };
    }
}
