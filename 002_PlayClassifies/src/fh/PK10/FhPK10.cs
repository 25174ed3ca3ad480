/*
 * Adapts PK10 play types to the IFhPlay contract for the fh site. Instead of a JSON fragment,
 * GetOrder returns a list of FHPlaceOrder objects, one per bet, each holding a play key from
 * FhHelper and the per-bet stake bs × productsMoney. GetBettingMoney gives the total as bet count
 * × unit price × bs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlayClassifies.LocalClassify;

// ReSharper disable once CheckNamespace
namespace PlayClassifies.fh.PK10
{
    /// <summary>
    /// Expands the 大小单双 word into its positions and places one order per position, all on number
    /// hao. This gives a fixed 5 bets.
    /// </summary>
    internal class FhX号大小or单双 : X号大小or单双, IFhPlay
    {
        public int Amount => 5;

        public string GetCode(LocalLotteryEnum lottery)
        {
            return FhHelper.GetCode(lottery);
        }

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            var orders = new List<FHPlaceOrder>();
            // The stake is recomputed for each order. A bs that is not a number throws on the
            // first one.
            FhHelper.GetPlayDXDSH(PlanBettingNum).Split(',').ToList().ForEach(i => { orders.Add(new FHPlaceOrder { play = FhHelper.GetPlay(i, hao), money = double.Parse(bs) * productsMoney }); });
            return orders;
        }
    }

    internal class FhX名大小or单双 : X名大小or单双, IFhPlay
    {
        public int Amount => 1;

        public string GetCode(LocalLotteryEnum lottery)
        {
            return FhHelper.GetCode(lottery);
        }

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            // Always exactly one order, matching Amount.
            return new List<FHPlaceOrder> { new FHPlaceOrder { play = FhHelper.GetPlayDXDS(X名, PlanBettingNum), money = double.Parse(bs) * productsMoney } };
        }
    }

    internal class Fh前5独胆 : 前5独胆, IFhPlay
    {
        public int Amount => 5;

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public string GetCode(LocalLotteryEnum lottery)
        {
            return FhHelper.GetCode(lottery);
        }

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            var orders = new List<FHPlaceOrder>();
            // Drops zero padding before building keys, so "08" becomes "8".
            var num = PlanBettingNum.TrimStart('0');
            new List<string> { "冠", "亚", "季", "4", "5" }.ForEach(i => { orders.Add(new FHPlaceOrder { play = FhHelper.GetPlay(i, num), money = double.Parse(bs) * productsMoney }); });
            return orders;
        }
    }

    /// <summary>
    /// One order per comma-separated number at position X名.
    /// </summary>
    internal class Fh第X名X码 : 第X名X码, IFhPlay
    {
        public int Amount => PlanBettingNum.Split(',').Count();

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public string GetCode(LocalLotteryEnum lottery)
        {
            return FhHelper.GetCode(lottery);
        }

        public List<FHPlaceOrder> GetOrder(double productsMoney, string bs)
        {
            var orders = new List<FHPlaceOrder>();
            PlanBettingNum.Split(',').ToList().ForEach(i =>
            {
                // Zero padding is removed for each number, so "03" becomes "3" before the key is
                // built.
                i = i.TrimStart('0');
                orders.Add(new FHPlaceOrder { play = FhHelper.GetPlay(X名, i), money = double.Parse(bs) * productsMoney });
            });
            return orders;
        }
    }
}
