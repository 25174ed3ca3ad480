/*
 * Request parameters whose initializers run at construction: old_issue becomes that day's yyyyMMdd
 * followed by 0900, and rand_key the milliseconds since 1970, so a reused instance sends stale
 * values.
 */
using System;
using Tools;

namespace WebAccess
{
    public class ParamNewPlay
    {
        public string lottery_id;
        /// <summary>
        /// 传 TRUE，实时获取的数据中有最多前 5期开奖 
        /// </summary>
        public bool show_last = true;
        /// <summary>
        /// 新疆时时彩最后一期开奖 等于＝ 当天0900
        /// </summary>
        public string old_issue = DateTime.Now.ToString("yyyyMMdd") + "0900";
        public string rand_key = TimeStamp.NowTimeStamp();
        public string command_id = "23";
        public string count = "1";
        public string issue_status = "";
    }
}
