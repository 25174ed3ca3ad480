/*
 * Plain data holder with four text fields and no behavior.
 */
using Newtonsoft.Json;

namespace WebAccess.Model
{
    class AlBettingRevice
    {
        public string id;
        public string re;
        public string countplay;
        public string item;
    }
}
