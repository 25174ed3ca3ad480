/*
 * Contract for a play that exposes its betting code and description, with menu and method ids
 * chosen per lottery.
 */
using System;
namespace PlayClassifies.hx
{
    public interface IHxPlay
    {
        String BettingCode { get; }
        int Amount { get; }
        String Desc { get; }
        String type { get; }
        int Menuid(LocalLotteryEnum lottery);
        int Methodid(LocalLotteryEnum lottery);
        double BettingMoney(double productsMoney, string bs);
    }
}
