using System.Collections.Generic;
using System.Linq;

namespace PlayClassifies.fh.时时彩
{
    class FhX位杀X码 : LocalClassify.X位杀X码, IFhPlay
    {
        /// <summary>
        /// Kill-X-numbers bets on the 10 − X digits left over; killing 3 gives 7 bets.
        /// </summary>
        public int Amount => 10 - int.Parse(X码);

        public double GetBettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public string GetCode(LocalLotteryEnum lottery) => FhHelper.GetCode(lottery);

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            // Each character of the plan is one digit to kill.
            var killed = PlanBettingNum.Select(i => i.ToString());
            // Except also drops duplicates; e.g. the plan "123" leaves seven digits, and each
            // becomes one order.
            var rest = new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" }.Except(killed);
            var orders = new List<FHPlaceOrder>();
            rest.ToList().ForEach(i => orders.Add(new FHPlaceOrder() { play = FhHelper.GetPlayx位x码ssc(X位, i), money = double.Parse(bs) * productsMoney }));
            return orders;
        }
    }
}
