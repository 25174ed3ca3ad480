using System.Collections.Generic;

namespace WebAccess
{
    /// <summary>
    /// Reply to the latest-results request. Field names mirror the server's JSON keys.
    /// </summary>
    public class NewPlay
    {
        public string count;
        public NewPlayDetail detail;
    }
    public class NewPlayDetail
    {
        public string LIST_PAGE;
        /// <summary>
        /// LotteryPlay reads LIST[0] as the newest draw, so an empty list throws there.
        /// </summary>
        public List<Play> LIST;
        public string LIST_MAX_PAGE;
        public string LIST_COUNT;
        public string LIST_ROW_COUNT;
    }
    /// <summary>
    /// CP_QS is parsed as a number when draws are compared, so it must hold digits only.
    /// </summary>
    public class Play
    {
        /// <summary>
        /// 颜色版
        /// </summary>
        public string ZJHM;
        /// <summary>
        /// 和值
        /// </summary>
        public string MEMO;
        /// <summary>
        /// 当前期数
        /// </summary>
        public string CP_QS;
        /// <summary>
        /// 开奖时间
        /// </summary>
        public string KJSJ;
        /// <summary>
        /// 随机数
        /// </summary>
        public string SJKJSJ;
        /// <summary>
        /// 彩票ID
        /// </summary>
        public string CP_ID;
    }
}
