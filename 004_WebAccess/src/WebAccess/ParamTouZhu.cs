using System.Collections.Generic;

namespace WebAccess
{
    /// <summary>
    /// 参数
    /// </summary>
   public class ParamTouZhu
    {
        /// <summary>
        /// 彩票ID
        /// </summary>
        public string lottery_id;
        /// <summary>
        /// 期号
        /// </summary>
        public string issue;
        /// <summary>
        /// 投注内容组
        /// </summary>
        public List<betinfo>bet_info;
        /// <summary>
        /// Stays "1" no matter how many entries bet_info holds.
        /// </summary>
        public string count = "1";
        /// <summary>
        /// 命令ID
        /// </summary>
        public string command_id = "521";

    }
    /// <summary>
    /// 投注内容
    /// </summary>
    public class betinfo
    {
        /// <summary>
        /// 玩法Id
        /// </summary>
       public string method_id;
        /// <summary>
        /// 投注号码
        /// </summary>
       public string number;
        /// <summary>
        /// 金额
        /// </summary>
       public string bet_money;
        /// <summary>
        /// 赔率
        /// </summary>
       public string  rebate_count= "90";
        /// <summary>
        /// 倍率
        /// </summary>
       public string multiple = "1";
        /// <summary>
        /// 模式
        /// </summary>
       public int mode = 3;
        /// <summary>
        /// 等于 0
        /// </summary>
       public string calc_type = "0";
    }
}
