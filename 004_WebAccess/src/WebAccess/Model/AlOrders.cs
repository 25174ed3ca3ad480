/*
 * AlOrders wraps a list of AlOrder entries whose fields, amounts included, are all text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebAccess.Model
{
    class AlOrders
    {
        public List<AlOrder> res;
    }
    public class AlOrder
    {
        public string win_money;
        public string no;
        public string detail;
        public string round;
        public string rate;
    }
}
