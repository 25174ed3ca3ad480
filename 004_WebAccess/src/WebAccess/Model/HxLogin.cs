namespace WebAccess.Model
{
    /// <summary>
    /// Login reply. data carries the bearer token and session cookie details.
    /// </summary>
    class HxLogin
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int status;

        /// <summary>
        /// 返回状态
        /// </summary>
        public string message;

        /// <summary>
        /// 登录返回信息
        /// </summary>
        public loginData data;

        /// <summary>
        /// 跳转URI
        /// </summary>
        public string redirect_uri;

        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp;
    }

    /// <summary>
    /// 第一层
    /// </summary>
    public class loginData
    {
        /// <summary>
        /// 验证码
        /// </summary>
        public string token;

        /// <summary>
        /// 验证码类型
        /// </summary>
        public string token_type;

        /// <summary>
        /// 到期时间
        /// </summary>
        public string expires_in;

        /// <summary>
        /// Cookie信息
        /// </summary>
        public Hxcookie cookie;

        /// <summary>
        /// A string, so compare its text rather than treating it as a bool.
        /// </summary>
        public string twofa_required;
    }

    /// <summary>
    /// 第二层框框
    /// </summary>
    public class Hxcookie
    {
        /// <summary>
        /// sessid, cookie_name and cookie_path together describe one session cookie.
        /// </summary>
        public string sessid;
        public string cookie_name;
        public string cookie_path;
        public string expires_in;
    }
}
