/*
 * Listens on a websocket for draw events and restarts the connection when it goes quiet. Each
 * received message resets a countdown shared under objLock. The background ReStart loop lowers it
 * once a second and calls ws.Restart when it reaches zero, so about 100 seconds without a message
 * forces a reconnect. Only "game_open" events go to eventLotteryFanOut, as the raw text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayClassifies;
using System;
using System.Threading;
using WebSocket;

namespace BettingBll.阿理
{
    /// <summary>
    /// 阿理开奖号码监控监听，接收开奖号码通知，使用websoket
    /// </summary>
    internal class WebSocketMsgHandler
    {
        WebSocket.WebSocket ws;

        /// <summary>
        /// 监控彩票线程
        /// </summary>
        Thread ThreadRestar;

        /// <summary>
        /// 彩票开奖号码发生变化
        /// </summary>
        public event Action<string> eventLotteryFanOut;

        object objLock = new object();
        /// <summary>
        /// 是否开启线程检测断线
        /// </summary>
        bool _isRunning = true;

        /// <summary>
        /// 重置连接的时间间隔（秒）
        /// </summary>
        int RestarTime = 100;

        /// <summary>
        /// The value the countdown returns to after each message or restart; RestarTime counts down
        /// from it.
        /// </summary>
        int time = 100;

        /// <summary>
        /// 开启Websocket彩票监听
        /// </summary>
        public WebSocketMsgHandler()
        {
            ws = new WebSocket.WebSocket(System.Configuration.ConfigurationManager.AppSettings["AlPushUrl"] ?? "wss://push-a.example/ws");
            ws.MessageReceived += Ws_MessageReceived;
            ThreadRestar = new Thread(ReStart);
            ThreadRestar.IsBackground = true;

        }




        private void Ws_MessageReceived(string obj)
        {
            // Non-JSON text or a missing "event" field throws here, and the countdown is then not
            // reset for that message.
            var jobj_event = JObject.Parse(obj)["event"].ToString();
            switch (jobj_event)
            {
                case "game_open":
                    //彩票开奖号码
                    eventLotteryFanOut?.Invoke(obj);
                    break;

            }

            // Every parsed message resets the countdown, not only draws, so any traffic counts as
            // activity.
            lock (objLock)
            {
                RestarTime = time;
            }


        }

        public void Start()
        {
            // A thread can start only once, so a later Start call skips this and only starts the
            // socket again.
            if ((ThreadRestar.ThreadState & System.Threading.ThreadState.Unstarted) != 0)
            {
                // 开启线程监测断线情况，实现断线重连
                _isRunning = true;
                ThreadRestar.Start();
            }


            ws.Start();
        }

        public void Close()
        {
            try
            {
                // The flag ends the loop, and any exception from stopping the thread is swallowed
                // so that the socket below is disposed either way.
                _isRunning = false;
                ThreadRestar.Abort();
            }
            catch (Exception)
            {

            }
            ws.Dispose();
        }

        private void ReStart()
        {
            while (_isRunning)
            {
                //100秒内没有收到消息，说明websoket已断开，重新连接
                lock (objLock)
                {
                    RestarTime--;
                }
                if (RestarTime <= 0)
                {
                    // 重新连接阿理websoket，发起彩票开奖号码监控
                    ws.Restart();
                    lock (objLock)
                    {
                        // After a restart the countdown begins again at time, so the next
                        // reconnect waits a full period.
                        RestarTime = time;
                    }


                }

                Thread.Sleep(1000);
            }
        }
    }
}
