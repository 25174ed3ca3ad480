/*
 * Adapts each PK10 play type to IAlPlay by pairing the plan its base class parsed with the keys
 * AlHelper builds. Amount counts the separate bets. GetBettingMoney multiplies that count by the
 * unit price and by the multiple bs, which is parsed from text. GetOrder maps each bet's key to
 * the per-bet stake in a Dictionary, serializes it with Json.NET and strips the outer braces. The
 * result is a bare "key":"value" list meant to be spliced into a larger JSON object. A plan that
 * yields the same key twice makes Dictionary.Add throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PlayClassifies.LocalClassify;

// ReSharper disable once CheckNamespace
namespace PlayClassifies.al.PK10
{
    /// <summary>
    /// Bets each listed number at position Jun. Amount is the count of comma-separated entries, so
    /// "01,05,09" is 3 bets.
    /// </summary>
    internal class AlX军X胆 : X军X胆, IAlPlay
    {
        public int Amount => PlanBettingNum.Split(',').Count();

        public double GetBettingMoney(double productsMoney, string bs)
        {
            // bs goes through double.Parse, so text that is not a number throws FormatException.
            // For example, 3 bets at 2.0 with bs "1.5" cost 9.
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
            PlanBettingNum.Split(',').ToList().ForEach(i =>
            {
                // Removes zero padding so "05" becomes "5" and matches the site key "ip_30xx_5".
                // "10" is unchanged.
                i = i.TrimStart('0');
                AlPlayOrders.Add(AlHelper.GetPlayPK10(Jun, i), money.ToString());
            });
            // Turns {"ip_3001_5":"3"} into "ip_3001_5":"3". Without the trim, the caller would
            // embed a nested object.
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            // The number-pick plays in this file return "4", and the 大小/单双 plays return "0".
            return "4";
        }
    }

    /// <summary>
    /// A single bet on one side of position X军. PlanBettingNum must be 大, 小, 单, 双, 龙 or 虎, or the
    /// key gets an empty side code.
    /// </summary>
    internal class AlX军大小or单双 : X军大小or单双, IAlPlay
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
            AlPlayOrders.Add(AlHelper.GetPlayDXDSPK10(X军, PlanBettingNum), money.ToString());
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "0";
        }
    }

    /// <summary>
    /// Bets every number the plan does not kill. Amount assumes X码 is the count of killed numbers,
    /// so killing 3 gives 7 bets.
    /// </summary>
    internal class AlX军杀X码 : X军杀X码, IAlPlay
    {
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
            // Stripping zeros lets "02" and "10" compare equal to the plain strings "2" and "10"
            // in the full list below.
            var arrs = PlanBettingNum.Split(',').ToList().Select(i => i.TrimStart('0')).ToList();
            // Except keeps list order and drops duplicates. For example, the plan "02,05,10"
            // leaves 1, 3, 4, 6, 7, 8 and 9.
            var newArrs = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }.Except(arrs).ToList();
            var AlPlayOrders = new Dictionary<string, string>();
            double money = double.Parse(bs) * productsMoney;
            newArrs.ForEach(i => { AlPlayOrders.Add(AlHelper.GetPlayPK10(X军, i), money.ToString()); });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "4";
        }
    }

    /// <summary>
    /// Covers one number hao across the five positions a 大小单双 word selects. This gives a fixed 5
    /// bets.
    /// </summary>
    internal class AlX号大小or单双 : X号大小or单双, IAlPlay
    {
        public int Amount => 5;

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
            // For example, "单" with hao "7" yields the keys ip_3001_7, ip_3003_7, ip_3005_7,
            // ip_3007_7 and ip_3009_7.
            AlHelper.GetPlayDXDSH(PlanBettingNum).Split(',').ToList().ForEach(i =>
            {
                AlPlayOrders.Add(AlHelper.GetPlayPK10(i, hao), money.ToString());
            });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "4";
        }
    }

    /// <summary>
    /// Here the plan lists positions, separated by spaces, and every bet is on the same number x号.
    /// RemoveEmptyEntries keeps repeated spaces from adding empty bets.
    /// </summary>
    internal class AlX号车位置 : X号车位置, IAlPlay
    {
        public int Amount => PlanBettingNum.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).Length;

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
            PlanBettingNum.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(i =>
            {
                // Positions are stripped too, because GetPlayPK10 matches "1" to "10" and not
                // "01".
                i = i.TrimStart('0');
                AlPlayOrders.Add(AlHelper.GetPlayPK10(i, x号), money.ToString());
            });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "4";
        }
    }

    /// <summary>
    /// Same as AlX军大小or单双, with the position taken from X名.
    /// </summary>
    internal class AlX名大小or单双 : X名大小or单双, IAlPlay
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
            AlPlayOrders.Add(AlHelper.GetPlayDXDSPK10(X名, PlanBettingNum), money.ToString());
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "0";
        }
    }

    /// <summary>
    /// One bet on the 冠亚 sum side, keyed by GetPlayGYH.
    /// </summary>
    internal class Al冠亚和值大小or单双 : 冠亚和值大小or单双, IAlPlay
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
            AlPlayOrders.Add(AlHelper.GetPlayGYH(PlanBettingNum), money.ToString());
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "0";
        }
    }

    /// <summary>
    /// Bets one number on positions 1 through 5. "冠", "亚" and "季" resolve to the same codes as "1",
    /// "2" and "3".
    /// </summary>
    internal class Al前5独胆 : 前5独胆, IAlPlay
    {
        public int Amount => 5;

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
            var arr = new List<string> { "冠", "亚", "季", "4", "5" };
            // For example, "08" becomes "8", giving the keys ip_3001_8 through ip_3005_8.
            var num = PlanBettingNum.TrimStart('0');
            double money = double.Parse(bs) * productsMoney;
            arr.ForEach(i => { AlPlayOrders.Add(AlHelper.GetPlayPK10(i, num), money.ToString()); });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "4";
        }
    }

    /// <summary>
    /// Same as AlX军X胆, but the position comes from X名.
    /// </summary>
    internal class Al第X名X码 : 第X名X码, IAlPlay
    {
        public int Amount => PlanBettingNum.Split(',').Count();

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
            PlanBettingNum.Split(',').ToList().ForEach(i =>
            {
                i = i.TrimStart('0');
                AlPlayOrders.Add(AlHelper.GetPlayPK10(X名, i), money.ToString());
            });
            return JsonConvert.SerializeObject(AlPlayOrders).TrimStart('{').TrimEnd('}');
        }

        public string GetTypeCode()
        {
            return "4";
        }
    }
}
