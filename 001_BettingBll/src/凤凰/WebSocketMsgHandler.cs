/*
 * Listens to a WebSocket feed and forwards only draw-result messages. The constructor takes the
 * FhPushUrl app setting, or a built-in address when it is missing, and hooks the message handler
 * before anything else can run. Start and Close pass straight through to the socket's Start and
 * Dispose. Each incoming message is parsed as JSON and switched on its type field, and only
 * open_msg is raised, as the unparsed string, through eventLotteryFanOut.
 */
namespace BettingBll.凤凰
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;

    class WebSocketMsgHandler
    {
        private WebSocket.WebSocket ws;
        public event Action<string> eventLotteryFanOut;
        public WebSocketMsgHandler()
        {
            ws = new WebSocket.WebSocket(System.Configuration.ConfigurationManager.AppSettings["FhPushUrl"] ?? "wss://xjf.lottery-feed.example/");
            ws.MessageReceived += Ws_MessageReceived;
        }
        public void Start()
        {
            ws.Start();
        }
        private void Ws_MessageReceived(string msg)
        {
            JObject jsonMsg = JObject.Parse(msg);
            string type = jsonMsg["type"].ToString();
            switch (type)
            {
                // The time_msg, ping and chat_msg types are recognised but dropped, and so is any
                // unknown type.
                case "time_msg":
                    break;
                case "open_msg":
                    eventLotteryFanOut?.Invoke(msg);
                    break;
                case "ping":
                    break;
                case "chat_msg":
                    break;
                default:
                    break;
            }
            return;
        }
        public void Close()
        {
            ws.Dispose();
        }
    }
}
