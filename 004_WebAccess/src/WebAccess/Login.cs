using HtmlAgilityPack;
using WebAccess.HttpHelper;

namespace WebAccess
{
    /// <summary>
    /// 返回实体用户信息
    /// </summary>
    public class Login
    {
        /// <summary>
        /// 账号创建时间
        /// </summary>
        public string reg_time;
        /// <summary>
        /// 注册IP
        /// </summary>
        public string reg_ip;
        /// <summary>
        /// 昵称
        /// </summary>
        public string nick_name;
        /// <summary>
        /// 余额
        /// </summary>
        public string money;
        /// <summary>
        /// 2=代理商账号 4=会员账号
        /// </summary>
        public string user_type;
        /// <summary>
        /// 代理奖金
        /// </summary>
        public string has_proxy_bonus;
        /// <summary>
        /// 网站域名
        /// </summary>
        public string parent_qq;
        /// <summary>
        /// 上次登录时间
        /// </summary>
        public string prev_login_time;
        /// <summary>
        /// 用户标识code
        /// </summary>
        public string user_code;
        /// <summary>
        /// 状态码0=成功
        /// </summary>
        public string error_code;
        /// <summary>
        /// 代理工资
        /// </summary>
        public string has_proxy_wage;
        /// <summary>
        /// 账号类型
        /// </summary>
        public string money_type;
        /// <summary>
        /// 上级代理ID
        /// </summary>
        public string tier;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string user_id;
        /// <summary>
        /// 上次登录IP
        /// </summary>
        public string prev_login_ip;
        /// <summary>
        /// 本次登录时间
        /// </summary>
        public string login_time;
        /// <summary>
        /// 用户名
        /// </summary>
        public string user_name;
        /// <summary>
        /// 登录ip
        /// </summary>
        public string login_ip;
        /// <summary>
        /// 登录账户随机数
        /// </summary>
        public string u_num;
    }
}
