/*
 * Declares the contract that a play type implements. It matches a plan line to a lottery, parses
 * the plan, exposes the bet numbers and range, and computes the stake from a unit price and a
 * multiple.
 */
namespace PlayClassifies
{
    public interface IplayClassify
    {
        string PlayName { get; set; }
        string StarNum { get; set; }
        string EndNum { get; set; }
        string PlanBettingNum { get; set; }
        string MethodId { get; }
        bool IsMatching(string str, LocalLotteryEnum lottery);
        string GetBetting();
        void AnalysisPlan(string plan, string CurrentPlan);
        string GetWebName();
        bool isNewPlan(double Num, string lotteryId);
        double GetMoney(double UnitPrice, int Multiple = 1);
    }
}
