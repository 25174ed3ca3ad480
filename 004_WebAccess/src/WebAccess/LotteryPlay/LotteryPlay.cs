/*
 * Tracks the current and next draw for the selected lottery and raises EventNewPlay after loading
 * state and whenever a newer result arrives. LotteryPlayStart starts a one-second timer that
 * recomputes the countdown against server-aligned time. It also starts a background thread that
 * loads the initial state and then polls every 10 to 30 seconds. Once the countdown has passed,
 * the thread asks for the next issue; if that issue advanced, it polls each second until a newer
 * result arrives. The timer, the thread and any caller of ChangeLottery share the state, and only
 * the update in 开奖 holds Lock.
 */
using System;
using System.Threading;
using System.Timers;
using WebAccess.Api;
using WebAccess.HttpHelper;

namespace WebAccess.LotteryPlay
{
    public class LotteryPlay
    {
        #region===变量===
        UserApi _UserApi;
        ServierHttpHelper _Servier;
        /// <summary>
        /// Both read through _UserApi, so LotteryPlayStart must assign it before any request.
        /// </summary>
        string _LotteryId { get { return _UserApi.LotteryId; } }
        string _UserId { get { return _UserApi.UserId; } }
        public bool StopPlay { get; set; }

        object Lock = new object();
        Play _nowPlay;
        NextPlay _nextPlay;
        bool ThreadEnd { get; set; }

        System.Timers.Timer _timer;
        /// <summary>
        /// Recomputed by the timer; a negative value means the next draw time has passed, which
        /// triggers the thread's update.
        /// </summary>
        TimeSpan _nextPlayLeftTime;
        DateTime _nextPlayTime;
        /// <summary>
        /// Local time minus server time, as measured when StarThePlay ran.
        /// </summary>
        TimeSpan _ServerTimeAndLocalTimeDifference;
        /// <summary>
        /// 彩种名称
        /// </summary>
        string lotteryName;
        #endregion===变量===

        #region===事件===
        /// <summary>
        /// Raised on the polling thread, so UI subscribers must marshal to their own thread.
        /// </summary>
        public event Action EventNewPlay;
        #endregion===事件===

        #region===属性===
        /// <summary>
        /// These read _nowPlay and _nextPlay, which stay null until StarThePlay succeeds, so
        /// reading them earlier throws NullReferenceException.
        /// </summary>
        public string NowPlayPhaseView { get { return lotteryName + " 第" + _nowPlay.CP_QS + "期开奖号："; } }
        public string NowPlayPhase { get { return _nowPlay.CP_QS; } }
        public string NowPlayNum { get { return _nowPlay.ZJHM; } }
        /// <summary>
        /// Formats each part as two digits, e.g. 1 h 2 min 5 s gives 01:02:05.
        /// </summary>
        public string NextPlayLeftTime { get { return "距离下期开奖：" + _nextPlayLeftTime.Hours.ToString().PadLeft(2, '0') + ":" + _nextPlayLeftTime.Minutes.ToString().PadLeft(2, '0') + ":" + _nextPlayLeftTime.Seconds.ToString().PadLeft(2, '0'); } }
        public string NextPlayNum { get { return _nextPlay.CP_QS; } }
        IMsgBox Msg;
        #endregion===属性===

        #region===构造===
        public LotteryPlay(IMsgBox msg)
        {
            Msg = msg;
        }
        #endregion===构造===

        #region===主方法===
        /// <summary>
        /// 开奖功能启动
        /// </summary>
        internal void LotteryPlayStart(UserApi userApi, ServierHttpHelper Servier)
        {
            _UserApi = userApi;
            _Servier = Servier;
            _timer = new System.Timers.Timer();
            _timer.Elapsed += Timer_Elapsed;
            _timer.Interval = 1000;
            // The thread begins with StarThePlay, so the initial fetch does not block the caller.
            new Thread(() => StarNewPlay(false)) { IsBackground = true, Name = "开奖线程" }.Start();
        }

        /// <summary>
        /// Reloads state for whatever _UserApi.LotteryId now returns, on the caller's thread and
        /// without taking Lock.
        /// </summary>
        internal bool ChangeLottery()
        {
            return StarThePlay();
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Example: local 12:00:10 with a 10 s offset gives server time 12:00:00, so a draw at
            // 12:01:00 leaves 60 s.
            _nextPlayLeftTime = _nextPlayTime - (DateTime.Now - _ServerTimeAndLocalTimeDifference);
        }

        /// <summary>
        /// Updates the draw only after the countdown goes below zero and while StopPlay is false;
        /// while it is true, the next issue is asked for again, which clears it once the site gives
        /// a draw time. It then sleeps a random 10000 to 29999 ms.
        /// </summary>
        private void StarNewPlay(bool isNewLottery = false)
        {
            StarThePlay();
            do
            {
                if (_nextPlayLeftTime.TotalSeconds < 0)
                {
                    try
                    {
                        if (StopPlay)
                            GetNextPlay();
                        if (!StopPlay)
                            开奖(isNewLottery);

                    }
                    catch (Exception ex)
                    {
                        // The error is shown and the loop keeps running.
                        Msg.ShowMsg(ex?.ToString() ?? "");
                    }
                }
                Thread.Sleep(new Random().Next(10000, 30000));
            } while (!ThreadEnd);
        }
        #endregion===主方法===

        #region===辅助方法===

        private bool StarThePlay()
        {
            var np = GetNewAndNextPlay();
            // A missing id or issue number aborts before any field changes, leaving the earlier
            // state in place.
            if (np.issue_info.CP_ID == null || np.issue_info.CP_QS == null || np.lottery_num.CP_QS == null)
            {
                Msg.ShowMsg("网站信息异常！");
                return false;
            }
            // Example: local 12:00:05 and server 12:00:00 give +5 s, which the timer subtracts
            // from local time.
            _ServerTimeAndLocalTimeDifference = DateTime.Now - Tools.DateTimeTools.ToDateTime(np.server_time);
            lotteryName = np.lottery_name;
            _nowPlay = np.lottery_num;
            _nextPlay = np.issue_info;
            _nextPlayTime = Tools.DateTimeTools.ToDateTime(_nextPlay.KJSJ);
            _timer.Start();
            if (EventNewPlay != null)
                EventNewPlay();
            return true;
        }

        private void 开奖(bool isNewLottery)
        {
            var np = GetNextPlay();

            lock (Lock)
            {
                // Issue numbers compare as numbers, e.g. 1235 beats 1234; a non-numeric issue
                // throws, and StarNewPlay catches it.
                if (double.Parse(np.CP_QS) > double.Parse(_nextPlay.CP_QS) || isNewLottery)
                {
                    _nextPlay = np;
                    _nextPlayTime = Tools.DateTimeTools.ToDateTime(_nextPlay.KJSJ);
                    bool isNew = false;
                    // Lock stays held for the whole poll, which lasts until the site returns a
                    // newer result.
                    do
                    {
                        var newPlay = GetNewPlay();
                        // A result is accepted once it is newer than the current draw, so issue
                        // numbers need not be consecutive. Example: current 1233 and newest 1234,
                        // so 1234 becomes the current draw.
                        if (double.Parse(newPlay.detail.LIST[0].CP_QS) > double.Parse(_nowPlay.CP_QS))
                        {
                            _nowPlay = newPlay.detail.LIST[0];
                            isNew = true;
                            if (EventNewPlay != null)
                                EventNewPlay();
                        }
                        Thread.Sleep(1000);
                    } while (!isNew);
                }
            }
        }

        private NewPlay GetNewPlay()
        {
            NewPlay newPlay;
            // Results come back through out parameters from ServierHttpHelper.
            _Servier.newPlay(_UserId, _LotteryId, out newPlay);
            return newPlay;
        }
        private NextPlay GetNextPlay()
        {
            NextPlay NextPlay;
            _Servier.nextPlay(_UserId, _LotteryId, out NextPlay);
            // Only an exact 0 sets StopPlay; any other value clears it, so each call overwrites
            // the flag.
            if (NextPlay.KJSJ == "0")
            {
                StopPlay = true;
            }
            else
            {
                StopPlay = false;
            }
            return NextPlay;
        }
        private NewAndNextPlay GetNewAndNextPlay()
        {
            NewAndNextPlay newAndNextPlay;
            _Servier.NewAndNextPlay(_UserId, _LotteryId, out newAndNextPlay);
            return newAndNextPlay;
        }
        #endregion===辅助方法===

        public void Dis()
        {
            // The loop ends at its next check, after the current sleep; the countdown stops now.
            ThreadEnd = true;
            _timer.Stop();
        }
    }

}
