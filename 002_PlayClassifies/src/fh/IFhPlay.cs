/*
 * Contract for a play that yields FHPlaceOrder lists and a betting total from productsMoney and
 * bs.
 */
using System;
using System.Collections.Generic;

namespace PlayClassifies.fh
{
    public interface IFhPlay
    {
        int Amount { get; }
        List<FHPlaceOrder> GetOrder(double productsMoney, string bs);
        String GetCode(LocalLotteryEnum lottery);
        double GetBettingMoney(double productsMoney, string bs);
    }
}
