/*
 * Wraps a SuperSocket AsyncTcpSession as a TCP client that connects to one endpoint, sends a
 * registration message and turns received UTF-8 text into entries of a shared message list by
 * splitting on a delimiter. Start launches a background thread that polls that list every 200 ms,
 * takes the oldest entry under a lock and raises MessageReceived for it on a thread-pool thread.
 * Session events other than data only write log lines. Dispose stops the polling loop, closes the
 * session and drops it, so the instance cannot be started again.
 */
using SuperSocket.ClientEngine;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

using System.Text;

namespace Socket
{
    public class Socket
    {
        /// <summary>
        /// Delimiter ending each message; the registration message in Start ends with it too.
        /// </summary>
        private const string _strSplitStr = "&sup;";

        private AsyncTcpSession _client;

        public static NLog.Logger _Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 运行线程，客户端接收消息主线程
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// 主线程挂的子线程，执行Action事件
        /// </summary>
        private Thread _reviceThread;

        /// <summary>
        /// 用于通知添加Message的事件
        /// </summary>
        public event Action<string> MessageReceived;

        /// <summary>
        /// Filled by client_DataReceived on session threads and drained from the front by PushMsg;
        /// adds and removals take lockObj.
        /// </summary>
        public List<string> Messages = new List<string>();

        /// <summary>
        /// 停止标记
        /// </summary>
        private bool _isRunning = true;

        /// <summary>
        /// 访问
        /// </summary>
        private IPEndPoint endPoint;

        /// <summary>
        /// Guards Messages between the receive callback and the polling thread.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Handlers are attached here, before Start calls Connect.
        /// </summary>
        public Socket(IPEndPoint endPoint)
        {
            this.endPoint = endPoint;

            _client = new AsyncTcpSession();
            _client.Closed += client_Closed;
            _client.DataReceived += client_DataReceived;
            _client.Connected += client_Connected;
            _client.Error += client_Error;
        }

        private void client_Error(object sender, ErrorEventArgs e)
        {
            _Logger.Info("socket_Error:" + e.Exception.ToString());
        }

        private void client_Connected(object sender, EventArgs e)
        {
            _Logger.Info("socket_Opened");
        }

        private void client_DataReceived(object sender, DataEventArgs e)
        {
            // Data is the session's receive buffer; only Length bytes from Offset belong to this read.
            var str = Encoding.UTF8.GetString(e.Data, e.Offset, e.Length);
            // Example: "a&sup;&sup;b&sup;" yields "a" and "b", since empty entries are dropped.
            var strs = str.Split(new string[] { _strSplitStr }, StringSplitOptions.RemoveEmptyEntries);
            // Every non-empty segment of the received chunk is one message; a chunk of nothing but
            // delimiters adds none.
            lock (lockObj)
            {
                Messages.AddRange(strs);
            }
        }

        private void client_Closed(object sender, EventArgs e)
        {
            _Logger.Info("socket_Closed");
        }

        /// <summary>
        /// 开启
        /// </summary>
        public bool Start()
        {
            bool res = true;
            try
            {
                _client.Connect(endPoint);
                // Fixed pause to let the asynchronous connect complete before the first Send.
                Thread.Sleep(1000);
                var msg = "registerServer {password:\"PASSWORD_PLACEHOLDER\"}&sup;";
                // Outgoing text uses Encoding.Default, while incoming data is decoded as UTF-8.
                _client.Send(new ArraySegment<byte>(Encoding.Default.GetBytes(msg)));
                // PushMsg loops while this is true; Dispose clears it.
                _isRunning = true;
                _reviceThread = new Thread(PushMsg);
                _reviceThread.Start();
            }
            catch (Exception e)
            {
                _Logger.Error(e);
                // Any exception from connecting, sending or starting the thread makes Start return
                // false.
                res = false;
            }

            return res;
        }

        /// <summary>
        /// 执行消息队列消息Action
        /// </summary>
        private void PushMsg()
        {
            while (_isRunning)
            {
                // At most one message is dispatched per pass, so ten queued messages take about
                // two seconds to hand off.
                Thread.Sleep(200);
                if (Messages.Count > 0)
                {
                    string message = "";
                    lock (lockObj)
                    {
                        message = Messages[0];
                        Messages.RemoveAt(0);
                    }

                    if (!string.IsNullOrEmpty(message))
                    {
                        // Handlers run on the thread pool, so handlers for successive messages may
                        // overlap and finish out of order.
                        ThreadPool.QueueUserWorkItem(
                            new WaitCallback(
                                delegate
                                {
                                    if (MessageReceived != null)
                                    {
                                        MessageReceived(message); //此处需要判null
                                    }
                                }
                            )
                        );
                    }
                }
            }
        }

        /// <summary>
        /// No delimiter is appended here; callers add "&amp;sup;" themselves when they want the
        /// message framed.
        /// </summary>
        public void SendMsg(string str)
        {
            _client.Send(new ArraySegment<byte>(Encoding.Default.GetBytes(str)));
        }

        public void Dispose()
        {
            // Clearing the flag first lets the loop end at its next check; Abort stops it
            // mid-sleep.
            _isRunning = false;
            try
            {
                _thread?.Abort();
                _reviceThread?.Abort();
            }
            catch
            {
                _Logger.Info("Socket close");
            }

            _client.Close();

            // With the session gone, a later Start or SendMsg throws NullReferenceException.
            _client = null;
        }
    }
}
