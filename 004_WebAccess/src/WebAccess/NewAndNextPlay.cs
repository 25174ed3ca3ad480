/*
 * StarThePlay takes issue_info as the next draw, lottery_num as the current one, and server_time
 * as yyyyMMddHHmmss.
 */
namespace WebAccess
{
    class NewAndNextPlay
    {
        public string client_time;
        public NextPlay issue_info;
        public string lottery_name;
        public Play lottery_num;
        public string lottery_state;
        public string server_time;
    }
}
