/*
 * Converts a kill plan into bets on every number from 1 to 10 that is not killed, with one fh
 * order each at multiplier times unit price.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.fh.PK10
{
    class FhX军杀X码 : LocalClassify.X军杀X码, IFhPlay
    {
        /// <summary>
        /// This is the count left after the kill, e.g. X码 "3" gives 7. It is taken from X码, not
        /// from the plan.
        /// </summary>
        public int Amount => 10 - int.Parse(X码);

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            // Trimming leading zeros lets "05" match the "5" in the full list.
            var killed = PlanBettingNum.Split(',').ToList().Select(i => i.TrimStart('0'));
            // Except also drops repeated entries, so killing "01,03" leaves eight numbers.
            var rest = new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }.Except(killed);
            var orders = new List<FHPlaceOrder>();
            rest.ToList().ForEach(i => { i = i.TrimStart('0'); orders.Add(new FHPlaceOrder() { play = FhHelper.GetPlay(X军, i), money = double.Parse(bs) * productsMoney }); });
            return orders;
        }
    }
}
