/*
 * Maps each lottery display name to a numeric code in a private static dictionary that is built
 * once, when the class is first used.
 */
using System.Collections.Generic;

namespace Tools
{
    static class lottery
    {
        static Dictionary<string,int> LotteryKeyValue=new Dictionary<string,int>(){ 
        {"重庆时时彩", 1 },
        {"天津时时彩", 3 },
        {"新疆时时彩", 7 },
        {"老腾讯分分彩", 30001 },
        { "新腾讯分分彩", 67 },
        { "北京pk10", 27 },
        { "幸运飞艇", 39 },
        { "分分极速赛车", 40001 },
        { "江苏快三", 23 },
        { "吉林快三", 26 },
        { "北京快三", 42 },
        { "广西快三", 43 },
        { "山东十一选五", 10 },
        { "广东十一选五", 9 },
        
        
        
        };
    }
}
