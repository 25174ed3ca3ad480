/*
 * Plain field classes that Newtonsoft.Json fills from the local service's replies: the DataClass
 * envelope and its Login, Update and CustomerServiceQQ payloads.
 */
namespace WebAccess.HttpHelper.Local
{
    class Model
    {
    }

    /// <summary>
    /// 返回数据基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DataClass<T>
    {
        /// <summary>
        /// LocalHttpHelper treats only the string "200" as success.
        /// </summary>
        public string code;
        public string msg;
        /// <summary>
        /// Handed back to callers only when code is "200".
        /// </summary>
        public T data;
    }


    //login
    public class Login
    {
        public string code;
        /// <summary>
        /// 软件到期时间
        /// </summary>
        public string over_time;
        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public string now_time;
        public string token;
    }



    //update
    public class Update
    {
        /// <summary>
        /// The version number is parsed as a double.
        /// </summary>
        public double ver;
        public string url;
        public string update_exp;
    }

    //customerSerVerQQ
    public class CustomerServiceQQ
    {
        public string title;
        public string qq;
    }
}
