/*
 * Base for every user API. It pairs the site helper (Servier) with a helper for the software's own
 * server at localUrl, which handles software login, registration, update checks and the support QQ
 * lookup. Subclasses override version so that VersionUpdate can compare it with the number the
 * server publishes.
 */
using System;
using System.Threading;
using WebAccess.HttpHelper;
using WebAccess.HttpHelper.Local;

namespace WebAccess.Api
{
    public class LocalApi
    {
        internal ServierHttpHelper Servier { get; }
        LocalServierHttpHelper LocalSetvier { get; }
        /// <summary>
        /// 当前版本号1.01
        /// </summary>
        protected virtual double version { get; } = 1.01;
        protected IMsgBox Msg;
        private string softid;

        public LocalApi(string url, IMsgBox msg, string localUrl, string softid)
        {
            LocalSetvier = new LocalServierHttpHelper(localUrl, msg);
            this.softid = softid;
            // Msg is set before Servier is built because the site helper is given this field.
            Msg = msg;
            Servier = new ServierHttpHelper(url, Msg);
        }
        /// <summary>
        /// 本地软件登录
        /// </summary>
        public bool LocalLogin(string userName, string password)
        {
            HttpHelper.Local.Login login;
            // Sends the fixed argument 2 along with softid; the reply object is discarded and only
            // the bool comes back.
            return LocalSetvier.Login(userName, password, softid, 2, out login);
        }

        /// <summary>
        /// 本地软件注册
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="Password"></param>
        /// <param name="QQ"></param>
        /// <returns></returns>
        public bool Register(string userName, string Password, string QQ)
        {
            // Password fills two arguments and an empty string fills another.
            return LocalSetvier.Register(userName, Password, Password, QQ, "", softid);
        }
        /// <summary>
        /// 软件更新
        /// </summary>
        public void VersionUpdate()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                Update update;
                // Fires only when the server's version is strictly higher: 1.09 against
                // AlUserApi's 1.08 fires, against JxUserApi's 1.09 it does not.
                if (LocalSetvier.Update(softid, out update))
                    if (update.ver > version)
                        EventVersionUpdata?.Invoke(new Uri(update.url));
            });
        }

        /// <summary>
        /// 软件更新路径
        /// </summary>
        public event Action<Uri> EventVersionUpdata;
        public void CustomerSerVerQQ()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                CustomerServiceQQ qQ;
                // The bool result is not checked; the event gets the reply's qq value.
                LocalSetvier.CustomerSerVerQQ(out qQ);
                EventCustomerSerQQ?.Invoke(qQ.qq);
            });
        }

        public event Action<string> EventCustomerSerQQ;
    }
}
