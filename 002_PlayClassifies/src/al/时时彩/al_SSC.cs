/*
 * Adapts the 时时彩 play types to IAlPlay using the 时时彩 keys from AlHelper. The stake and
 * order-fragment rules match the PK10 adapters: bets times unit price times bs, and a
 * brace-stripped JSON map from key to per-bet stake.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PlayClassifies.LocalClassify;

// ReSharper disable once CheckNamespace
namespace PlayClassifies.al.时时彩
{
    /// <summary>
    /// X位X码
    /// </summary>
    partial class AlX位X码 : X位X码, IAlPlay
    {
        public string GetTypeCode()
        {
            return "4";
        }

        /// <summary>
        /// Each character is one digit bet, so the plan is a run of digits without separators.
        /// "1357" is 4 bets.
        /// </summary>
        public int Amount => PlanBettingNum.Length;

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public string GetGameCode(LocalLotteryEnum lottery)
        {
            return AlHelper.GetGameCode(lottery);
        }

        public string GetOrder(double productsMoney, string bs)
        {
            var AlPlayOrders = new Dictionary<string, string>();
            double money = double.Parse(bs) * productsMoney;
            // Each char becomes a key such as ("个", '3') giving "ip_1000_3". Digits need no zero
            // stripping here.
            PlanBettingNum.ToList().ForEach(i =>
            {
                AlPlayOrders.Add(AlHelper.GetPlaySSC(X位, i.ToString()), money.ToString());
            });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }
    }

    class AlX位大小or单双 : X位大小or单双, IAlPlay
    {
        public int Amount => 1;

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public string GetGameCode(LocalLotteryEnum lottery)
        {
            return AlHelper.GetGameCode(lottery);
        }

        public string GetOrder(double productsMoney, string bs)
        {
            var AlPlayOrders = new Dictionary<string, string>();
            double money = double.Parse(bs) * productsMoney;
            // PlanBettingNum must be 大, 小, 单 or 双 for the key to get a side code.
            AlPlayOrders.Add(AlHelper.GetPlayDXDSSSC(X位, PlanBettingNum), money.ToString());
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "0";
        }
    }

    partial class AlX位杀X码 : X位杀X码, IAlPlay
    {
        public string GetTypeCode()
        {
            return "4";
        }

        /// <summary>
        /// Assumes X码 is the number of killed digits, so killing 3 digits gives 7 bets.
        /// </summary>
        public int Amount => 10 - int.Parse(X码);

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public string GetGameCode(LocalLotteryEnum lottery)
        {
            return AlHelper.GetGameCode(lottery);
        }

        public string GetOrder(double productsMoney, string bs)
        {
            // The plan is read char by char, the same as in AlX位X码.
            var arrs = PlanBettingNum.ToList().Select(i => i.ToString()).ToList();
            // The list holds all ten digits including "0". For example, the plan "368" leaves
            // seven digits to bet.
            var newArrs = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" }.Except(arrs).ToList();
            var AlPlayOrders = new Dictionary<string, string>();
            double money = double.Parse(bs) * productsMoney;
            newArrs.ForEach(i => { AlPlayOrders.Add(AlHelper.GetPlaySSC(X位, i), money.ToString()); });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }
    }

    class Al总和大小or单双 : 总和大小or单双, IAlPlay
    {
        public int Amount => 1;

        public double GetBettingMoney(double productsMoney, string bs)
        {
            return Amount * productsMoney * double.Parse(bs);
        }

        public string GetGameCode(LocalLotteryEnum lottery)
        {
            return AlHelper.GetGameCode(lottery);
        }

        public string GetOrder(double productsMoney, string bs)
        {
            var AlPlayOrders = new Dictionary<string, string>();
            double money = double.Parse(bs) * productsMoney;
            // One bet on the 总和 side, for example "ip_109" for 大.
            AlPlayOrders.Add(AlHelper.GetZHDXDS(PlanBettingNum), money.ToString());
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "0";
        }
    }
}
