/*
 * Wraps one betting site's account calls (login, balance, bet placement and settled results) and
 * reports outcomes through events. Login stores the oid that BalanceInfo and BettingLogInf send,
 * so it must succeed first. TouZhu records each accepted bet's draw number and returned order ids
 * in bettingOrders. BettingLogInf later looks that record up, matches it against the site's bet
 * log, raises EventBettingInfReturn and drops the record. Work after each call runs on thread-pool
 * threads, so every event except the one raised inside Login fires off the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebAccess.HttpHelper;
using WebAccess.Model;

namespace WebAccess.Api
{
    public class AlUserApi : LocalApi
    {
        /// <summary>
        /// Session id set by a successful Login; it stays null until then and is sent by
        /// BalanceInfo and BettingLogInf.
        /// </summary>
        public string oid { get; private set; }
        public string Url { get { return Servier.Url; } }
        protected override double version { get; } = 1.08;


        public event Action<BettingLogInf> EventBettingInfReturn;
        /// <summary>
        /// Guards bettingOrders, which TouZhu adds to and BettingLogInf reads and prunes, each from
        /// its own pool thread.
        /// </summary>
        private object Lock = new object();
        private List<BettingOrder> bettingOrders = new List<BettingOrder>();
        public AlUserApi(string url, IMsgBox msg, string localUrl, string softid) : base(url, msg, localUrl, softid)
        { }
        /// <summary>
        /// 账户信息
        /// </summary>
        public void BalanceInfo()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    string money;
                    if (Servier.AlBalanceInfo(oid, out money))
                        EventMoney?.Invoke(money);
                }
                catch (Exception er)
                {
                    Loger.Logger.Info(er);
                }
            });
        }
        /// <summary>
        /// 投注回记
        /// </summary>
        /// <param name="orderId"></param>
        public void BettingLogInf(string orderId)
        {
            // Only the empty string returns at once; null goes on and simply finds no pending
            // record.
            if (orderId == "")
                return;
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    List<AlOrders> list;
                    Servier.AlBettingLogInf(oid, "1", 40, out list);
                    BettingOrder bettingOrder;
                    // The key is the draw number as TouZhu formatted it with double.ToString, so
                    // orderId must be the same text, e.g. 1234567 becomes "1234567".
                    lock (Lock)
                        bettingOrder = bettingOrders.Find(i => i.QH == orderId);
                    if (bettingOrder == null)
                        return;
                    // Polls up to three more times, 8 s apart (about 24 s at most), while the
                    // log's first page holds none of this bet's order ids.
                    for (int i = 0; i < 3 && list.Count() > 0 && list.First().res.Where(j => bettingOrder.Orders.Contains(j.no)).Count() == 0; i++)
                    {
                        System.Threading.Thread.Sleep(8000);
                        Servier.AlBettingLogInf(oid, "1", 40, out list);
                    }
                    // YK sums win_money over matching entries, and ZJJE sums rate over those with
                    // positive win_money. Entries -10 and 25, with rate 1.9 on the second, give YK
                    // 15 and ZJJE 1.9. A non-empty page with no match reports 0 and 0.
                    if (list.Count() > 0 && list.First().res.Count() > 0)
                    {
                        var orders = list.First().res.Where(j => bettingOrder.Orders.Contains(j.no)).ToList();
                        double yk = 0;
                        orders.ForEach(p => yk += double.Parse(p.win_money));
                        double zjje = 0;
                        orders.ForEach(order =>
                        {
                            if (double.Parse(order.win_money) > 0)
                                zjje += double.Parse(order.rate);
                        });
                        EventBettingInfReturn?.Invoke(new BettingLogInf { QH = orderId, Key = orderId, YK = yk.ToString(), ZJJE = zjje.ToString() });
                    }
                }
                catch (Exception er)
                {
                    Loger.Logger.Warn(er);
                }
                finally
                {
                    // Runs after early returns and caught exceptions too, so a draw's record is
                    // dropped after the first BettingLogInf call for it, whatever the outcome.
                    lock (Lock)
                    {
                        bettingOrders.RemoveAll(i => i.QH == orderId);
                    }
                }
            });
        }
        /// <summary>
        /// 改变地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public void ChangeUrl(string url)
        {
            Servier.Url = url;
        }
        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool Login(string userName, string password, string url)
        {
            AlLogin login;
            var result = Servier.AlLogin(userName, password, url, out login);
            // These two msg codes show the wrong-password message and return false even if the
            // call itself reported success; ?. covers a null reply.
            if (login?.msg == "2001" || login?.msg == "2002")
            {
                Msg.ShowMsg("用户名或密码错误！");
                return false;
            }
            // On success the oid is kept for later calls and the login reply's balance is raised
            // on the caller's thread.
            if (result)
            {
                oid = login.oid;
                EventMoney?.Invoke(login.money);
            }
            return result;
        }
        /// <summary>
        /// Pending bet: draw number text and the order ids the site returned when it was placed.
        /// </summary>
        class BettingOrder
        {
            public string QH;
            public List<string> Orders;
        }
        /// <summary>
        /// 投注
        /// </summary>
        public void TouZhu(string param, double QH)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                List<AlBettingRevice> model;
                // A failed placement records nothing and raises no event.
                if (!Servier.AlTouZhu(param, out model))
                    return;
                var bettingOrder = new BettingOrder
                {
                    QH = QH.ToString(),
                    Orders = model.Select(i => i.id).ToList()
                };
                lock (Lock)
                {
                    bettingOrders.Add(bettingOrder);
                }
                EventPlaySuccess?.Invoke(QH.ToString(), DateTime.Now.ToString());
            });
        }

        public event Action<string, string> EventPlaySuccess;
        public event Action<string> EventMoney;
    }
}
