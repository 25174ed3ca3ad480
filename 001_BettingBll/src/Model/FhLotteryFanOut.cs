/*
 * Models a pushed draw-result message: a numeric response code, message text, a type string, and a
 * LotteryData payload holding the code, phase and result.
 */
namespace BettingBll.Model
{
    /// <summary>
    /// 全范围推送，彩果数据文件
    /// </summary>
    class FhLotteryFanOut
    {
        public int resCode;
        public string msg;
        public LotteryData data;
        public string type;
    }
    public class LotteryData
    {
        public string code;//开奖结果
        public string open_phase;
        public string open_result;
    }
}
