/*
 * FHBalanceInfo nests one userInfo whose user name, totals and money balance are all text fields.
 */
namespace WebAccess.Model
{
    class FHBalanceInfo
    {
        public userInfo userInfo;
    }
  
    class userInfo
    {
        public string username;
        public string winorlose;
        public string notsettled;
        /// <summary>
        /// 账户余额
        /// </summary>
        public string money;
    }
}
