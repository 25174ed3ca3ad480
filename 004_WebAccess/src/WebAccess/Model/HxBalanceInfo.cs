namespace WebAccess.Model
{
    /// <summary>
    /// status is an int and balance a double, so amounts carry binary rounding.
    /// </summary>
    class HxBalanceInfo
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int status;

        /// <summary>
        /// 返回状态
        /// </summary>
        public string message;

        /// <summary>
        /// 余额信息
        /// </summary>
        public HxBalanceData data;

        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp;
    }

    /// <summary>
    /// 第一层
    /// </summary>
    public class HxBalanceData
    {
        /// <summary>
        /// 余额
        /// </summary>
        public double balance;
    }
}
