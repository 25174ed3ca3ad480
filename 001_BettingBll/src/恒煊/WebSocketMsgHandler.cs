/*
 * Opens a plain socket to a configured IP on port 10250 and sorts each incoming JSON message by
 * its "title" field. A "newPlay" message goes out through eventLotteryFanOut and a
 * "PushLoginAnalysisResult" through eventLoginAnalysisResult, both as the raw text, so subscribers
 * parse it themselves. GetLoginAnalysis only sends a request and returns nothing; login results
 * reach callers only through the second event.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayClassifies;
using Socket;
using System;
using System.Net;

namespace BettingBll.恒煊
{
    /// <summary>
    /// 恒煊彩票开奖号码监听，接收开奖号码通知
    /// </summary>
    class WebSocketMsgHandler
    {
        Socket.Socket socket;

        /// <summary>
        /// 接收到开奖号码通知
        /// </summary>
        public event Action<string> eventLotteryFanOut;

        /// <summary>
        /// 收到登录解析结果
        /// </summary>
        public event Action<string> eventLoginAnalysisResult;

        /// <summary>
        /// 创建与服务端的连接，用于登录解析与彩票开奖号码监听
        /// </summary>
        public WebSocketMsgHandler()
        {
            socket = new Socket.Socket(new IPEndPoint(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["HxSocketIp"] ?? "203.0.113.10"), 10250));
            socket.MessageReceived += Socket_MessageReceived;
        }

        private void Socket_MessageReceived(string obj)
        {
            // Non-JSON text makes Parse throw, and a message without "title" makes ToString throw
            // on null; neither is caught. Any other title is ignored.
            switch (JObject.Parse(obj)["title"].ToString())
            {
                case "newPlay":
                    //收到推送
                    eventLotteryFanOut?.Invoke(obj);
                    break;
                case "PushLoginAnalysisResult":
                    //收到登录解析结果
                    eventLoginAnalysisResult?.Invoke(obj);
                    break;
            }
        }


        public void Start()
        {

            socket.Start();


        }

        public void Close()
        {
            socket.Dispose();
        }

        internal void GetLoginAnalysis(string UserName, string Password)
        {
            // The request is the word LoginAnalysis, a space, the JSON of the two fields, then
            // "&sup;", e.g. LoginAnalysis {"UserName":"u","Password":"p"}&sup;.
            socket.SendMsg("LoginAnalysis " + JsonConvert.SerializeObject(new
            {
                UserName,
                Password

            }) + "&sup;");
        }
    }
}
