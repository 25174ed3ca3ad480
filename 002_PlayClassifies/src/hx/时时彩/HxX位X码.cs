/*
 * Sends a 时时彩 digit-place plan through the DWD play. BettingCode passes the plan and X位 to
 * GetBetCodex位x码, and Amount counts one unit per character.
 */
namespace PlayClassifies.hx.时时彩
{
    class HxX位X码 : LocalClassify.X位X码, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCodex位x码(PlanBettingNum, X位);

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Amount => PlanBettingNum.Length;

        public string Desc => hxHelper.GetDesc(hxHelper.WF.DWD, X位, "", "", PlanBettingNum);

        public int Methodid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMethodId(lottery, hxHelper.WF.DWD);
        }

        /// <summary>
        /// This member is implemented explicitly, so Menuid is reachable only through an IHxPlay
        /// reference.
        /// </summary>
        int IHxPlay.Menuid(LocalLotteryEnum lottery)
        {
            return hxHelper.GetMenuid(lottery, hxHelper.WF.DWD);
        }

        public string type => "digital";
    }
}
