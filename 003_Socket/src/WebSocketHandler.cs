/*
 * Adds sending to the push channel through the socket that Start opened; before Start or after
 * Dispose, SendMessage does nothing.
 */
namespace WebSocket
{
    /// <summary>
    /// 可发送消息的推送通道
    /// </summary>
    public class WebSocketHandler : WebSocket
    {
        public WebSocketHandler(string url) : base(url)
        {
        }

        /// <summary>
        /// 原样发送文本消息
        /// </summary>
        public void SendMessage(string msg)
        {
            _client?.Send(msg);
        }
    }
}
