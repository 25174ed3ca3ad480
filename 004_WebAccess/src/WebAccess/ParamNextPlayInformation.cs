/*
 * rand_key is fixed when the object is built; command_id is a constant text code.
 */
using Tools;

namespace WebAccess
{
    public class ParamNextPlayInformation
    {


        public string lottery_id;
        public string rand_key = TimeStamp.NowTimeStamp();
        public string command_id = "33";
    }
}
