/*
 * A push-channel client that wraps a WebSocket4Net socket and raises MessageReceived with the text
 * of each incoming message. Errors and closes are only logged through NLog. Start opens the
 * socket; Restart and Dispose share the one _client field, and every Start begins by disposing the
 * socket already held there.
 */
using System;

namespace WebSocket
{
    /// <summary>
    /// 推送通道：WebSocket客户端（WebSocket4Net），每收到一条文本消息就触发MessageReceived
    /// </summary>
    public class WebSocket
    {
        private readonly string _url;

        protected WebSocket4Net.WebSocket _client;

        public static NLog.Logger _Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 收到文本消息
        /// </summary>
        public event Action<string> MessageReceived;

        public WebSocket(string url)
        {
            _url = url;
        }

        /// <summary>
        /// 连接（先断开已有的连接）
        /// </summary>
        public void Start()
        {
            // Disposing first means the earlier socket's handlers stop raising MessageReceived, so
            // two live sockets never deliver the same push twice.
            Dispose();
            var client = new WebSocket4Net.WebSocket(_url);
            client.MessageReceived += (s, e) => MessageReceived?.Invoke(e.Message);
            client.Error += (s, e) => _Logger.Info("websocket_Error:" + e.Exception);
            client.Closed += (s, e) => _Logger.Info("websocket_Closed");
            // The field is set before Open, so a Dispose called while the socket is still
            // connecting can reach it.
            _client = client;
            client.Open();
        }

        /// <summary>
        /// 断开后重新连接
        /// </summary>
        public void Restart()
        {
            Start();
        }

        public void Dispose()
        {
            // The field is cleared before Close, so a second Dispose finds null and returns at
            // once; an exception from Close or Dispose is logged, not thrown.
            var client = _client;
            _client = null;
            if (client == null)
                return;
            try
            {
                client.Close();
                client.Dispose();
            }
            catch (Exception e)
            {
                _Logger.Info(e);
            }
        }
    }
}
