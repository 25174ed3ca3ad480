/*
 * rand_key and client_time are fixed at construction, so a reused instance resends the old values.
 */
using System;
using Tools;

namespace WebAccess
{
    public class ParamNewAndNextPlay
    {
        public string lottery_id;
        public string rand_key = TimeStamp.NowTimeStamp();
        public string client_time = DateTime.Now.ToString("yyyyMMddHHmmss");
        public int command_id = 550;
    }
}
