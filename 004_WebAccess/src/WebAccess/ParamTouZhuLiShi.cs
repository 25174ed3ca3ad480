using Tools;

namespace WebAccess
{
    /// <summary>
    /// Defaults ask for page 1 of the user's own bets, at 8 rows per page.
    /// </summary>
    public class ParamTouZhuLiShi
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string yhid = "";
        /// <summary>
        /// 1=自己 2=下属账户
        /// </summary>
        public int yhfw = 1;
        /// <summary>
        /// 当前页数
        /// </summary>
        public int dqys = 1;
        /// <summary>
        /// 每页显示条数
        /// </summary>
        public int myts = 8;
        /// <summary>
        /// 随机数
        /// </summary>
        public string rand_key = TimeStamp.NowTimeStamp();
        /// <summary>
        /// 命令ID
        /// </summary>
        public string command_id = "129";
    }
}
