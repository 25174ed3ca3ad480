namespace WebAccess
{
    public class NextPlay
    {
        public string CP_ID;
        /// <summary>
        /// 0=正常线路   1=维护线路
        /// </summary>
        public string lottery_state = "0";
        public string CP_QS;
        /// <summary>
        /// KJSJ is yyyyMMddHHmmss text. The value "0" makes LotteryPlay set StopPlay.
        /// </summary>
        public string KJSJ;
        /// <summary>
        /// 距离下注时间
        /// </summary>
        public string QSSJ;
        /// <summary>
        /// 当前时间
        /// </summary>
        public string SDSJ;
        /// <summary>
        /// 状态码
        /// </summary>
        public string tips="";
    }
}
