/*
 * Read-only form of the play contract. It parses plan text, exposes the range, wait count and bet
 * numbers, and tells whether a plan counts as new.
 */
namespace PlayClassifies.LocalClassify
{
    public interface IClassify
    {
        string PlayName { get; }
        string StarNum { get; }
        string EndNum { get; }
        string WaitCount { get; }
        string PlanBettingNum { get; }
        bool IsPhase3 { get; }//是否为3期方案

        bool IsMatching(string str, LocalLotteryEnum localLotteryEnum);
        void AnalysisPlan(string plan, string CurrentPlan);
        bool isNewPlan(double Num);
    }
}
