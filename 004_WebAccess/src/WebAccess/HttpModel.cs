/*
 * Generic envelope with success, error code and message strings and a typed data payload.
 */
namespace WebAccess
{
    class HttpModel<T>
    {
        public string success;
        /// <summary>
        /// 1为成功，0为失败
        /// </summary>
        public string error_code;
        public string message;
        public T data;
    }
}
