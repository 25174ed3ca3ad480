/*
 * Generic envelope pairing an integer result code and a message with typed data.
 */
using Newtonsoft.Json;

namespace WebAccess.Model
{
    class FHDataFormat<T>
    {
        public int resCode;
        public string msg;
        public T data;
    }
}
