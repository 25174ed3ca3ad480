/*
 * Builds form parameters for login, registration, version lookup and customer-service lookup, and
 * sends them through a LocalHttpHelper to paths under Url. Every reply goes through the DataClass
 * envelope check in LocalHttpHelper.
 */
using static WebAccess.Loger;

namespace WebAccess.HttpHelper.Local
{
    class LocalServierHttpHelper
    {

        /// <summary>
        /// Each endpoint is appended with a leading "/", so this base should not end with one.
        /// </summary>
        public string Url;

        private LocalHttpHelper m_httpHelper;

        public LocalServierHttpHelper(string url,IMsgBox Msg)
        {
            Url = url;
            m_httpHelper = new LocalHttpHelper(Msg);
        }
        /// <summary>
        /// The int v is sent as the "phone" field; on failure the out Login is null.
        /// </summary>
        internal bool Login(string userName,string password, string softid, int v, out Login login)
        {
            ApiParam param = new ApiParam();
            param.AddParse("loginname", userName);
            param.AddParse("password", password);
            param.AddParse("soft_id", softid);
            param.AddParse("phone", v.ToString()??"");
            return m_httpHelper.Post<Login>(Url + "/login", param,out login);
        }

        internal bool Register(string userName, string password, string repassword, string QQ, string code,string softid)
        {
            ApiParam param = new ApiParam();
            param.AddParse("username", userName);
            param.AddParse("password", password);
            param.AddParse("repassword", repassword);
            param.AddParse("qq", QQ);
            param.AddParse("code", code);
            param.AddParse("soft_id", softid);

            // The reply's data is read into an object and thrown away; only the success flag is
            // returned.
            object login;
            return m_httpHelper.Post<object>(Url + "/reg", param,out login);
        }

        internal bool Update(string softId, out Update update)
        {
            // An empty ApiParam renders as "" through GetString, so the request carries no query
            // string; softId goes into the path after "/version/2/".
            ApiParam param = new ApiParam();
            return m_httpHelper.Get<Update>(Url + "/version/2/"+ softId, param, out update);
        }

        internal void CustomerSerVerQQ(out CustomerServiceQQ customerSerVerQQ)
        {
            // The success flag from Get is discarded, so on failure the caller only sees a null
            // customerSerVerQQ.
            ApiParam param = new ApiParam();
            m_httpHelper.Get<CustomerServiceQQ>(Url + "/customerServiceQQ",  param, out customerSerVerQQ);
        }
    }
}
