/*
 * Contract for turning a parsed play into an al order: the bet count, the game and type codes, the
 * order fragment and the total stake for that fragment.
 */
namespace PlayClassifies.al
{
    public interface IAlPlay
    {
        int Amount { get; }
        string GetGameCode(LocalLotteryEnum lottery);
        string GetTypeCode();
        string GetOrder(double productsMoney, string bs);
        double GetBettingMoney(double productsMoney, string bs);
    }
}
