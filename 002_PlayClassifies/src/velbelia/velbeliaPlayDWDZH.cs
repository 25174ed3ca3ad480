using System.Text.RegularExpressions;

namespace PlayClassifies.velbelia
{
    partial class velbeliaPlayDWDZH : IplayClassify
    {
        private string _playName;
        private string _waitCount = "";
        public string PlayName { get; set; }
        public string StarNum { get; set; }
        public string EndNum { get; set; }
        public string PlanBettingNum { get; set; }
        public string MethodId => "";

        public bool IsMatching(string str, LocalLotteryEnum localLottery)
        {
            switch (localLottery)
            {
                case LocalLotteryEnum.重庆时时彩:
                case LocalLotteryEnum.老腾讯分分彩:
                case LocalLotteryEnum.新腾讯分分彩:
                    break;

                default:
                    return false;
            }

            // The string is stored in _playName here, not in the public PlayName property.
            _playName = str;
            return Regex.IsMatch(str, @"总和[大小|单双]");
        }
    }
}
