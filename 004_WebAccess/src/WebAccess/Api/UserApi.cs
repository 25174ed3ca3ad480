/*
 * Client for the main site that also follows draws live. Login saves user_id, which later requests
 * send along with LotteryId. StarLotteryPlay creates a LotteryPlay tracker. Each new draw it
 * reports raises EventNewPlay, then refreshes bet history, raises EventNewPlayTZJL and queries the
 * balance, all on pool threads. TouZhu takes the next draw number from that tracker, so
 * StarLotteryPlay must run first; after a placed bet TouZhu refreshes history and reports the
 * first order id.
 */
using System;
using WebAccess.HttpHelper;
using WebAccess.LotteryPlay;
using System.Threading;
using WebAccess.Model;
using System.IO;

namespace WebAccess.Api
{
    public class UserApi : LocalApi
    {
        private string _lotteryId;
        public string LotteryId
        {
            get { return _lotteryId; }
            // The new id is stored first so that ChangeLottery can read it, and a false return
            // restores the old one. With no tracker, ?. yields null, null == false is false, and
            // the new id stays.
            set
            {
                var oldLotteryId = _lotteryId;
                _lotteryId = value;
                if (LotteryPlay?.ChangeLottery() == false) _lotteryId = oldLotteryId;
            }
        }
        private string _userId;
        public string UserId { get => _userId; set => _userId = value; }

        /// <summary>
        /// Replaced by StarLotteryPlay and read by TouZhu and the LotteryId setter.
        /// </summary>
        public LotteryPlay.LotteryPlay LotteryPlay;

        public UserApi(string url, IMsgBox Msg, string localUrl, string softid) : base(url, Msg, localUrl, softid)
        {
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="userName"></param>
        public void Valid_code(string userName)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                // The helper's stream goes to EventValid_code as is; this class does not dispose
                // it.
                Stream img = Servier.valid_code(userName);
                EventValid_code?.Invoke(img);
            }, null);
        }
        /// <summary>
        /// 登录
        /// </summary>
        public bool Login(string userName, string password, string validcode)
        {
            Login user;
            var result = Servier.Login(userName, password, validcode, "", "0", out user);
            // _userId changes only on success, so a failed login keeps the previous id.
            if (result)
                _userId = user.user_id;
            return result;
        }
        /// <summary>
        /// 账户余额
        /// </summary>
        public void RemainingMoney()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                RemainingMoney remainingMoney;
                if (Servier.RemainingMoney(_userId, out remainingMoney))
                    EventMoney?.Invoke(remainingMoney.money);
            });
        }
        /// <summary>
        /// 历史开奖
        /// </summary>
        /// <param name="count"></param>
        public void HistoryPlay(string count)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                NewPlay newPlay;
                if (Servier.historyPlay(_userId, _lotteryId, count, out newPlay))
                    EventHistoryPlay?.Invoke(newPlay);
            }, null);
        }

        /// <summary>
        /// 开启实时开奖
        /// </summary>
        public void StarLotteryPlay()
        {
            // Any previous tracker gets Dis before the field points to a new one that is
            // subscribed to this instance and started.
            if (LotteryPlay != null)
                LotteryPlay.Dis();
            LotteryPlay = new LotteryPlay.LotteryPlay(Msg);
            LotteryPlay.EventNewPlay += LotteryPlay_EventNewPlay;
            LotteryPlay.LotteryPlayStart(this, Servier);
        }

        /// <summary>
        /// Runs for each new draw: listeners hear EventNewPlay first, then a history refresh
        /// flagged as a draw is queued.
        /// </summary>
        private void LotteryPlay_EventNewPlay()
        {
            EventNewPlay?.Invoke();
            TouZhuLiShi(true);
        }
        /// <summary>
        /// 更新投注历史
        /// </summary>
        public void TouZhuLiShi(bool isKaiJiang, int TiaoSu = 10)
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                TouZhuLiShi model;
                // The return value is ignored, so EventTouZhuLiShi gets whatever the helper left
                // in model even when the call fails.
                Servier.TouZhuLiShi(_userId, TiaoSu, out model);
                EventTouZhuLiShi?.Invoke(model);
                if (isKaiJiang)
                    EventNewPlayTZJL?.Invoke();
                // Ends by queuing a balance query as a further pool item, which raises EventMoney
                // on success.
                RemainingMoney();
            });
        }
        /// <summary>
        /// 投注
        /// </summary>
        /// <param name="methodId"></param>
        /// <param name="Num"></param>
        /// <param name="betMoney"></param>
        /// <param name="mode"></param>
        /// <param name="multiple"></param>
        /// <param name="calc_type"></param>
        public virtual void TouZhu(string methodId, string Num, string betMoney, int mode, string multiple, string calc_type)
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                TouZhu model;
                if (Servier.TouZhu(_userId, LotteryId, LotteryPlay.NextPlayNum, methodId, betMoney, Num, mode, multiple, calc_type, out model))
                {
                    // If the first entry's success is anything but "1", its remark is shown and
                    // nothing else happens; an empty detail list skips this check and counts as
                    // placed.
                    if (model.detail.Count > 0 && model.detail[0].success != "1")
                    {
                        Msg.ShowMsg(model.detail[0].remark);
                        return;
                    }
                    // After a bet the history is refreshed without the new-draw event, and the
                    // first entry's order id, if the reply holds one, is reported.
                    TouZhuLiShi(false);
                    if (model.detail.Count > 0)
                        EventBettingOrder?.Invoke(model.detail[0].uniq_order_id);
                }
            });
        }
        /// <summary>
        /// 更改服务器地址
        /// </summary>
        /// <param name="link"></param>
        public void URLChange(string link)
        {
            Servier.Url = link;
        }
        /// <summary>
        /// 验证码
        /// </summary>
        public event Action<Stream> EventValid_code;
        /// <summary>
        /// 新开奖
        /// </summary>
        public event Action EventNewPlay;
        /// <summary>
        /// Raised after a draw's history refresh, only when TouZhuLiShi runs with isKaiJiang true.
        /// </summary>
        public event Action EventNewPlayTZJL;
        /// <summary>
        /// 投注回记
        /// </summary>
        public event Action<string> EventBettingOrder;
        /// <summary>
        /// 账户余额
        /// </summary>
        public event Action<string> EventMoney;
        /// <summary>
        /// 历史开奖
        /// </summary>
        public event Action<NewPlay> EventHistoryPlay;
        /// <summary>
        /// 投注历史
        /// </summary>
        public event Action<TouZhuLiShi> EventTouZhuLiShi;
    }
}
