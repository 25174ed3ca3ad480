/*
 * Holds balance, count and user id as text, plus a detail list of GouMaiXinxi entries.
 */
using System.Collections.Generic;

namespace WebAccess
{
    public class TouZhu
    {
        /// <summary>
        /// 账户余额
        /// </summary>
        public string balance;
        public string count;
        public List<GouMaiXinxi> detail;
        public string user_id;
    }
}
