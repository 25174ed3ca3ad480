/*
 * Bundles the login request fields (user name, two password fields, captcha code, save-user flag,
 * nonce, grant type and client id), all as strings.
 */
namespace BettingBll.Model
{
    class HxLoginParam
    {
        public string username { get; set; }
        public string password { get; set; }
        public string validcode { get; set; }
        public string saveUser { get; set; }
        public string loginpass { get; set; }
        public string nonce { get; set; }
        public string grant_type { get; set; }
        public string client_id { get; set; }
    }
}
