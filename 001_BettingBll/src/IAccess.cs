/*
 * Declares what a betting-site client offers the rest of the program: fetching a login captcha,
 * logging in, placing a bet, querying balance, bet logs and support contact, changing the base
 * URL, and closing. The balance, log, support-contact and version calls return void, so callers
 * that need their data must subscribe to the events, which are the interface's only other way to
 * deliver results.
 */
namespace BettingBll
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PlayClassifies.LocalClassify;
    using System;
    using System.Windows.Forms;
    using WebAccess;
    using WebAccess.Model;
    using PlayClassifies;
    using BettingBll.Model;

    public interface IAccess
    {
        event Action<Uri> EventVersionUpdata;
        event Action<string> EventMoney;
        event Action<string, string> EventPlaySuccess;
        event Action<BettingLogInf> EventBettingInfReturn;
        event Action<LotteryFanOutData> eventLotteryFanOut;
        event Action<string> EventCustomerSerQQ;
        event Action<int> EventPushViewError;
        void VersionUpdate();
        void ChangeUrl(string url);
        /// <summary>
        /// 登录验证码
        /// </summary>
        /// <param name="image"></param>
        bool ValiDataCodeImage(out string image);
        void BettingLogInf(string orderId);
        void BalanceInfo();
        bool TouZhu(IClassify classify, LocalLotteryEnum lotteryName, double issueNo, double productsMoney, string bs, out BettingInfo bettingInfo);
        bool Login(string userName, string password, string validateCode, out object image);
        void CustomerSerVerQQ();
        void Close();
    }
}
