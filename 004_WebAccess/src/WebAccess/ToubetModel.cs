/*
 * betParam carries a single betinfo where ParamTouZhu carries a list; GouMaiXinxi holds per-order
 * ids, a remark and a success value, all as text.
 */
namespace WebAccess
{
    class betParam
    {
        public string count;
        public string issue;
        public string lottery_id;
        public betinfo bet_info;
    }
    public class GouMaiXinxi
    {
        public string business_id;
        public string order_id;
        public string remark;
        public string success;
        public string uniq_order_id;
    }
}
