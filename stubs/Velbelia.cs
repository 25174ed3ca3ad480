// Stand-in for the velbelia site (WebAccess.Api.UserApi and its LotteryPlay) under /velbelia: the
// captcha image, the login (user_id = 10001 + the account's place in accounts.json), the balance, and
// /controller/lottery/{uid}/ (an empty body: the draw history; else param's command_id: 550 newest draw
// and next issue, 33 next issue, 23 newest draws, 129 bet history, 521 bet). Replies carry
// {success:"1",message,data}. Each lottery id keeps its next issue (<id>001 at first, its draw time
// already passed) and the draws opened through /admin/draw; each opened draw moves the next issue on.
// POST /admin/velbelia/close/{id} closes that lottery's sales: its next draw time reads "0" until the
// next draw is opened.
using System.Text.Json.Nodes;

public static class VelbeliaStub
{
    class Lottery
    {
        public string Id;
        public long Next;
        public DateTime NextTime = DateTime.Now.AddMinutes(-1);
        public bool Closed;
        public List<VbDraw> Draws = new();
    }

    public class VbDraw
    {
        public string CP_ID { get; set; }
        public string CP_QS { get; set; }
        public string ZJHM { get; set; }
        public string KJSJ { get; set; }
    }

    public static void Map(WebApplication app, SiteState site)
    {
        var lotteries = new Dictionary<string, Lottery>();
        var logged = new HashSet<string>();
        var history = new List<VbDraw>();
        string Time(DateTime t) => t.ToString("yyyyMMddHHmmss");
        Lottery Get(string id)
        {
            if (!lotteries.TryGetValue(id, out var l))
                lotteries[id] = l = new Lottery { Id = id, Next = long.Parse(id + "001") };
            return l;
        }
        Account User(string uid) => logged.Contains(uid) ? site.Accounts[int.Parse(uid) - 10001] : null;
        IResult Ok(object data) => Stub.Json(new { success = "1", message = "", data });
        IResult Fail(string message) => Stub.Json(new { success = "0", message, data = (object)null });

        site.Opened += draw =>
        {
            lock (site.Lock)
            {
                var l = Get(draw.lottery);
                var d = new VbDraw { CP_ID = l.Id, CP_QS = draw.issue, ZJHM = draw.numbers, KJSJ = Time(DateTime.Now) };
                l.Draws.Insert(0, d);
                history.Insert(0, d);
                l.Next = draw.next != null ? long.Parse(draw.next) : long.Parse(draw.issue) + 1;
                l.NextTime = DateTime.Now.AddSeconds(30);
                l.Closed = false;
            }
        };

        app.MapPost("/admin/velbelia/close/{id}", (string id) =>
        {
            lock (site.Lock) Get(id).Closed = true;
            return Results.Ok();
        });

        app.MapGet("/velbelia/valid_code", () =>
        {
            site.NewCaptcha();
            return Results.Bytes(Convert.FromBase64String(Stub.BlankPngBase64), "image/png");
        });

        app.MapPost("/velbelia/login", async (HttpContext ctx) =>
        {
            var form = Stub.Form(await Stub.Body(ctx));
            var account = site.Find(form.GetValueOrDefault("user_name"));
            if (account == null || account.password != form.GetValueOrDefault("password"))
                return Fail("用户名或密码错误");
            lock (site.Lock)
            {
                if (account.captcha && form.GetValueOrDefault("valid_code") != site.Captcha)
                    return Fail("验证码错误");
                var uid = (10001 + site.Accounts.IndexOf(account)).ToString();
                logged.Add(uid);
                return Ok(new { user_id = uid, user_name = account.user, money = account.balance.ToString() });
            }
        });

        app.MapPost("/velbelia/controller/user/get/get_user_balance/{uid}", (string uid) =>
        {
            lock (site.Lock)
            {
                var account = User(uid);
                return account == null ? Fail("请先登录") : Ok(new { money = account.balance.ToString() });
            }
        });

        app.MapPost("/velbelia/controller/lottery/{uid}/", async (HttpContext ctx, string uid) =>
        {
            var body = await Stub.Body(ctx);
            lock (site.Lock)
            {
                var account = User(uid);
                if (account == null)
                    return Fail("请先登录");
                if (body == "")
                    return Ok(new { count = history.Count.ToString(), detail = new { LIST = history } });
                var p = JsonNode.Parse(Stub.Form(body)["param"]);
                var l = p["lottery_id"] == null ? null : Get(p["lottery_id"].ToString());
                switch (p["command_id"].ToString())
                {
                    case "550":
                        var now = l.Draws.FirstOrDefault() ?? new VbDraw { CP_ID = l.Id, CP_QS = (l.Next - 1).ToString(), ZJHM = "" };
                        return Ok(new
                        {
                            server_time = Time(DateTime.Now),
                            lottery_name = "彩种" + l.Id,
                            lottery_num = now,
                            issue_info = new { CP_ID = l.Id, CP_QS = l.Next.ToString(), KJSJ = Time(l.NextTime) }
                        });
                    case "33":
                        return Ok(new { CP_ID = l.Id, CP_QS = l.Next.ToString(), KJSJ = l.Closed ? "0" : Time(l.NextTime) });
                    case "23":
                        return Ok(new { count = l.Draws.Count.ToString(), detail = new { LIST = l.Draws.Take(int.Parse(p["count"].ToString())) } });
                    case "129":
                        var orders = site.OrdersOf(account.user);
                        orders.Reverse();
                        var list = orders.Take((int)p["myts"]).Select(o => new
                        {
                            DD_ID = o.Id, YHID = uid, CP_ID = o.Lottery, QH = o.Issue, WF_ID = o.Play, TZHM = o.Numbers,
                            TZJE = o.Money.ToString(), XDSJ = Time(o.Time), ZJHM = o.DrawNumbers, ZJJE = o.Won.ToString(),
                            YK = o.Settled ? (o.Won - o.Money).ToString() : "0",
                            CP_ZT = !o.Settled ? "3" : o.Won > 0 ? "1" : "2", SBLX = "0"
                        }).ToList();
                        return Ok(new { LIST = list, LIST_COUNT = orders.Count.ToString(), LIST_PAGE = "1" });
                    case "521":
                        var detail = new List<object>();
                        foreach (var bet in p["bet_info"].AsArray())
                        {
                            var order = new Order { Lottery = l.Id, Issue = p["issue"].ToString(), Play = bet["method_id"].ToString(), Numbers = bet["number"].ToString(), Money = decimal.Parse(bet["bet_money"].ToString()) };
                            detail.Add(site.Place(account, order)
                                ? new { success = "1", remark = "", uniq_order_id = order.Id }
                                : new { success = "0", remark = "余额不足", uniq_order_id = "" });
                        }
                        return Ok(new { balance = account.balance.ToString(), count = detail.Count.ToString(), detail, user_id = uid });
                }
                return Fail("未知命令");
            }
        });
    }
}
