/*
 * Listens on a websocket for draw results carried as STOMP frames inside JSON-escaped text. The
 * first character of each message tells its kind: 'o' triggers the CONNECT frame, and 'a' carries
 * frames. A CONNECTED reply triggers the SUBSCRIBE to the fanout destination, so the subscription
 * is sent only after the server accepts the connection. MESSAGE frames for that destination have
 * their JSON body cut out and unescaped, and the result goes to eventLotteryFanOut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WebSocket;

namespace BettingBll.聚星
{
    /// <summary>
    /// 聚星Websocket消息处理器，监控彩票开奖号码
    /// </summary>
    public class WebSocketMsgHandler
    {

        WebSocketHandler ws;

        /// <summary>
        /// 彩票开奖号码消息发过来了
        /// </summary>
        public event Action<string> eventLotteryFanOut;

        readonly string _connetMsg = "[\"CONNECT\naccept - version:1.1, 1.0\nheart - beat:0, 0\nhost:/\nlogin: YOUR_LOGIN\npasscode: YOUR_PASSCODE\n\n\0\"]";

        /// <summary>
        /// 彩票开奖号码监听
        /// </summary>
        readonly string _LotteryFanOutReg = "[\"SUBSCRIBE\nid:sub-3\ndestination:/exchange/HECBET_REFRESHLOTTERY_FANOUT\n\n\0\"]";

        public WebSocketMsgHandler()
        {
            ws = new WebSocketHandler(System.Configuration.ConfigurationManager.AppSettings["JxPushUrl"] ?? "ws://mq.example:15674/stomp/487/au57rh_m/websocket");

            ws.MessageReceived += Ws_MessageReceived;
        }

        public void Start()
        {
            ws.Start();
        }

        private void Ws_MessageReceived(string obj)
        {
            // First() throws on an empty message; characters other than 'a' and 'o' are ignored.
            var s = obj.First();
            switch (s)
            {

                case 'a':
                    MsgRevice(obj);
                    break;
                case 'o':

                    WaitConnet();

                    break;

            }


        }

        private void MsgRevice(string obj)
        {
            // The split is on a backslash followed by n, because the frames arrive JSON-escaped
            // and their newlines are still written as \n in the text.
            var datList = Regex.Split(obj, @"\\n");


            // Remove(0, 3) drops the leading a[ and the opening quote, e.g. a["CONNECTED becomes
            // CONNECTED.
            var msg = datList[0].Remove(0, 3);
            var destination = datList[2];
            var data = datList[6].TrimEnd('\\', '\\', 'u', '0', '0', '0', '0', '"', ']');



            switch (msg)
            {
                case "CONNECTED":
                    ServerReg();
                    break;
                case "MESSAGE":
                    Message(obj);
                    break;

                default:
                    // Other frames arrive here with their third part as the title, and
                    // ReceiveAnalyticDataToView acts only on an exact match with the bare fanout
                    // name.
                    ReceiveAnalyticDataToView(data, destination);
                    break;
            }








        }

        private void Message(string obj)
        {
            obj = obj.TrimStart('a', '[');
            obj = obj.TrimEnd('\\', '\\', 'u', '0', '0', '0', '0', '"', ']');


            // One message can hold several MESSAGE frames; splitting on the word handles each
            // separately, and parts that do not mention the fanout destination are skipped.
            var list = obj.Split(new string[] { "MESSAGE" }, StringSplitOptions.None).ToList();

            list.ForEach(i =>
            {

                if (Regex.IsMatch(i, "HECBET_REFRESHLOTTERY_FANOUT"))
                {
                    // The greedy pattern runs from the first { to the last } in the part, so
                    // nested objects stay whole. With no braces, m.Value is empty and an empty
                    // string is still raised.
                    var m = Regex.Match(i, "{.+}");

                    ReceiveAnalyticDataToView(m.Value, "HECBET_REFRESHLOTTERY_FANOUT");
                }


            });


        }

        private void WaitConnet()
        {
            if (string.IsNullOrEmpty(_connetMsg))
                return;

            ws.SendMessage(_connetMsg);

        }

        private void ReceiveAnalyticDataToView(string data, string title)
        {
            switch (title)
            {

                case "HECBET_REFRESHLOTTERY_FANOUT":
                    eventLotteryFanOut?.Invoke(RemoveSlashSymbols(data));
                    break;
            }
        }

        private string RemoveSlashSymbols(string data)
        {
            // Turns each \" back into ", e.g. {\"a\":1} becomes {"a":1}.
            return Regex.Replace(data, @"\\""", @"""");
        }

        private void ServerReg()
        {

            ws.SendMessage(_LotteryFanOutReg);

        }

        public void Close()
        {
            ws.Dispose();
        }
    }
}
