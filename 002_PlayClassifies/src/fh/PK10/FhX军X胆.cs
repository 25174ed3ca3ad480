/*
 * Turns a comma-separated plan of numbers for one 军 position into one fh order per number. Each
 * order is staked at multiplier times unit price, so GetBettingMoney equals the sum of the orders.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.fh.PK10
{
    class FhX军X胆 : LocalClassify.X军X胆, IFhPlay
    {
        public int Amount => PlanBettingNum.Split(',').Count();

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            var list = new List<FHPlaceOrder>();
            // Leading zeros are trimmed, so "03" becomes "3" and with Jun 冠 gives "BN1@3". "10"
            // stays "10".
            PlanBettingNum.Split(',').ToList().ForEach(i => { i = i.TrimStart('0'); list.Add(new FHPlaceOrder() { play = FhHelper.GetPlay(Jun,i), money = double.Parse(bs) * productsMoney }); });

            return list;
        }
    }
}
