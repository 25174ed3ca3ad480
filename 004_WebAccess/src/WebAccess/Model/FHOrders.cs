/*
 * FHOrders pairs integer count and p fields and text m and r fields with a list of Order rows.
 * Each Order keeps its values as text except open_phase, a double, so phases compare numerically.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebAccess.Model
{
    class FHOrders
    {
        public int count;
        public string m;
        public int p;
        public string r;
        public List<Order> orderList;
    }
    public class Order
    {
        public string cn_code;
        public string code;
        public string id;
        public string money;
        public string notes;
        public string odds;
        public string result;
        public string status;
        public string time;
        public string uid;
        public string username;
        public double open_phase { get; set; }
        public string play { get; set; }


    }
}
