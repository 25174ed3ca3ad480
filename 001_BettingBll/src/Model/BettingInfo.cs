namespace BettingBll.Model
{
    /// <summary>
    /// 缓存下注成功后的具体投注信息
    /// </summary>
    public class BettingInfo
    {
        /// <summary>
        /// 下注具体玩法
        /// </summary>
        public string WF { get; set; }
        /// <summary>
        /// 具体的问题和任务代码
        /// </summary>
        public string GMHM { get; set; }
        /// <summary>
        /// 下注组数
        /// </summary>
        public string ZS { get; set; }
        /// <summary>
        /// 下注金额
        /// </summary>
        public string TZJE { get; set; }
    }
}
