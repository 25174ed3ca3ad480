namespace WebAccess
{
    /// <summary>
    /// 剩余余额实体
    /// </summary>
    public class RemainingMoney
    {
        /// <summary>
        /// 余额
        /// </summary>
        public string money;
    }
}
