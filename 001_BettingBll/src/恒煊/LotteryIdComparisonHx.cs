/*
 * Looks up the site's lottery ID and curmid for a local lottery enum, using two fixed tables keyed
 * by the same lotteries.
 */
using PlayClassifies;
using System.Collections.Generic;

namespace BettingBll.恒煊
{
    internal class LotteryIdComparisonHx
    {
        /// <summary>
        /// Both tables must list the same lotteries, because TouZhu reads both for a single order.
        /// </summary>
        static Dictionary<LocalLotteryEnum, string> LotteryIDPairs = new Dictionary<LocalLotteryEnum, string>() {


            {LocalLotteryEnum.重庆时时彩,"19"},
            { LocalLotteryEnum.新疆时时彩,"14"},
            { LocalLotteryEnum.北京pk10,"1"},
            { LocalLotteryEnum.快3,"28"},
            { LocalLotteryEnum.分分快三,"52"},
            { LocalLotteryEnum.分分赛车,"51"},
            {LocalLotteryEnum.EOS快三,"8" },
            { LocalLotteryEnum.EOS五分彩,"5"},
            { LocalLotteryEnum.EOS赛车,"7"},
            { LocalLotteryEnum.重庆时时彩五分彩,"50"},
            {LocalLotteryEnum.湖北快乐十分,"24" },

        
        };

        static Dictionary<LocalLotteryEnum,int> CurmindPairs = new Dictionary<LocalLotteryEnum, int>()
        {
            {LocalLotteryEnum.重庆时时彩,19000},
            { LocalLotteryEnum.新疆时时彩,2309},
            { LocalLotteryEnum.北京pk10,50},
            { LocalLotteryEnum.快3,338050},
            { LocalLotteryEnum.分分快三,399200},
            { LocalLotteryEnum.分分赛车,399050},
            {LocalLotteryEnum.EOS快三,302 },
            { LocalLotteryEnum.EOS五分彩,174},
            { LocalLotteryEnum.EOS赛车,256},
            { LocalLotteryEnum.重庆时时彩五分彩,399000},
            {LocalLotteryEnum.湖北快乐十分,313012 },
        };

        /// <summary>
        /// Uses the dictionary indexer, so a lottery without an entry, such as one added to the
        /// enum later, throws KeyNotFoundException instead of returning a default.
        /// </summary>
        public static string GetLotteryID(LocalLotteryEnum local)
        {
            return LotteryIDPairs[local];
        }

        /// <summary>
        /// Follows the same lookup rule as GetLotteryID: a missing lottery throws
        /// KeyNotFoundException.
        /// </summary>
        public static int GetCurmid(LocalLotteryEnum local)
        {
            return CurmindPairs[local];
        }
    }
}
