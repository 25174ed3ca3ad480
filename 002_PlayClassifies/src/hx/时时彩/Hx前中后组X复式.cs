/*
 * Sends a 时时彩 组三 or 组六 combination plan for a 前, 中 or 后 group. GetID maps the 前中后 and X复式 labels
 * to hxHelper enums and asks GetMethodId组选计划 for a list. Its first item serves as the menu id and
 * its second as the method id. Amount depends only on how many digits the plan holds and which 组
 * label is set.
 */
using System.Collections.Generic;

namespace PlayClassifies.hx.时时彩
{
    class Hx前中后组X复式 : LocalClassify.前中后三组X复式, IHxPlay
    {
        public string BettingCode => hxHelper.GetBetCode前中后三组X复式(PlanBettingNum);

        public int Amount => GetAmount(PlanBettingNum.Length, X复式);

        public string Desc => hxHelper.GetDesc(hxHelper.WF.前中后组X复式, X复式, "", "", PlanBettingNum);

        public double BettingMoney(double productsMoney, string bs) => Amount * productsMoney * double.Parse(bs);

        public int Menuid(LocalLotteryEnum lottery)
        {
            return GetID(lottery)[0];
        }

        public int Methodid(LocalLotteryEnum lottery)
        {
            return GetID(lottery)[1];
        }

        public string type => "digital";

        private List<int> GetID(LocalLotteryEnum lottery)
        {
            // The defaults 组三 and 前 stay when a label matches none of the cases below.
            var _3or6 = hxHelper.组X.组三;
            var 位置 = hxHelper.前中后.前;
            switch (前中后)
            {
                case "前": 位置 = hxHelper.前中后.前; break;
                case "中": 位置 = hxHelper.前中后.中; break;
                case "后": 位置 = hxHelper.前中后.后; break;
            }
            switch (X复式)
            {
                case "三": _3or6 = hxHelper.组X.组三; break;
                case "六": _3or6 = hxHelper.组X.组六; break;
            }
            return hxHelper.GetMethodId组选计划(lottery, _3or6, 位置);
        }

        private int GetAmount(int num, string 组X)
        {
            // 组三 counts ordered pairs of distinct digits, e.g. 4 digits give 4 × 3 = 12.
            if (组X == "三")
            {
                return num * (num - 1);
            }
            else
            {
                // Any other label, 六 included, is charged as combinations of 3 out of num through
                // GetAmount组合.
                return hxHelper.GetAmount组合(3, num);
            }
        }
    }
}
