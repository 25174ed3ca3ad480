/*
 * Models a pushed message whose SendContent carries the lottery type, current draw number, lottery
 * id and issue number as strings.
 */
namespace BettingBll.Model
{
    using System;

    class JxLotteryFanOut
    {
        public LotteryContent SendContent;
    }
    class LotteryContent
    {
        public String LotteryType;
        public String CurrentLotteryNum;
        public String LotteryID;
        public String IssueNo;
    }
}
