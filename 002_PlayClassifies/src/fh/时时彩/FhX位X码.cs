/*
 * Splits a 时时彩 digit plan into one fh order per character, each placed at the X位 position and
 * staked at multiplier times unit price.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.fh.时时彩
{
    class FhX位X码 : LocalClassify.X位X码, IFhPlay
    {
        /// <summary>
        /// Counts characters, not separated numbers, so the plan is a run of single digits such as
        /// "357".
        /// </summary>
        public int Amount => PlanBettingNum.Length;

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            var orders = new List<FHPlaceOrder>();
            // Each char becomes a one-character string, so X位 百 with "357" gives BN3@3, BN3@5 and
            // BN3@7.
            PlanBettingNum.ToList().ForEach(i => orders.Add(new FHPlaceOrder() { play = FhHelper.GetPlayx位x码ssc(X位, i + ""), money = double.Parse(bs) * productsMoney }));
            return orders;
        }
    }
}
