/*
 * Contract for a play that supplies display names, per-lottery play-type values, a betting string
 * and a web name.
 */
using System;

namespace PlayClassifies.jx
{
    public interface IJxPlay
    {
        String cName { get; }
        String playTypeName { get; }
        String PlayTypeRadioName { get; }
        int Amount { get; }
        String GetplayType(LocalLotteryEnum lottery);
        String GetPlayTypeRadio(LocalLotteryEnum lottery);
        String GetBetting();
        String GetWebName();
        /// <summary>
        /// Callers that omit Multiple get 1.
        /// </summary>
        double GetMoney(double UnitPrice, int Multiple = 1);

    }
}
