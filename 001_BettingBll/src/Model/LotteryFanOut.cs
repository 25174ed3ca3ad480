/*
 * Holds the push-message shapes: AlLotteryFanOut for the per-minute feed, a generic LocalFanOut
 * envelope whose data field can wrap any payload such as lottery, and LotteryFanOutData, the draw
 * result that IAccess.eventLotteryFanOut carries to subscribers.
 */
namespace BettingBll.Model
{
    using System.Collections.Generic;

    #region 分分彩推送接口 
    public class AlLotteryFanOut
    {
        public List<string> arr;
        public string game_code;
        public string number;
        public string round;
    }
    #endregion
    #region 推送接口
    public class LocalFanOut<T>
    {
        public string msg;
        public string title;
        public string code;
        public T data;
    }
    public class lottery
    {
        public int lid;
        public string num;
        public string number;
        public string CompleteNum;
    }
    #endregion
    #region 抛出开奖结果信息
    public class LotteryFanOutData
    {
        public string CurrentLotteryNum;
        public string LotteryID;
        public string IssueNo;
    }
    #endregion
}
