/*
 * Plain data holder for an oid, a money amount and a message, all as text.
 */
using Newtonsoft.Json;

namespace WebAccess.Model
{
    class AlLogin
    {
        public string oid;
        public string money;
        public string msg;
    }
}
