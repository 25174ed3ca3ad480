// Stand-in for the fh site (WebAccess.Api.FHUserApi through ServierHttpHelper's FH methods): JSON
// POSTs answered in the envelope {resCode,msg,data}, 1000 = success; a session cookie set on login
// tells who is calling. Its push channel is the websocket /fh/ws (BettingBll 凤凰.WebSocketMsgHandler):
// a time_msg on connect, and each draw opened through /admin/draw as an open_msg.
using System.Text.Json;
using System.Text.Json.Nodes;

public static class FhStub
{
    static readonly Dictionary<string, Account> Sessions = new();

    // placeOrder carries no issue, so the site takes the issue on sale per lottery code as the one
    // after the last draw opened for that code (through /admin/draw); before any draw the code is
    // not on sale.
    static readonly Dictionary<string, long> LastOpened = new();

    static IResult Reply(int resCode, string msg, object data = null) => Stub.Json(new { resCode, msg, data });

    static Account Caller(HttpContext ctx, SiteState site)
    {
        lock (site.Lock)
            return ctx.Request.Cookies.TryGetValue("fh_sid", out var sid) && Sessions.TryGetValue(sid, out var a) ? a : null;
    }

    public static void Map(WebApplication app, SiteState site)
    {
        site.Opened += draw =>
        {
            lock (site.Lock)
                LastOpened[draw.lottery ?? ""] = long.Parse(draw.issue);
            site.Channel.Broadcast(JsonSerializer.Serialize(new { type = "open_msg", resCode = 1000, msg = "", data = new { code = draw.lottery, open_phase = long.Parse(draw.issue), open_result = draw.numbers } }, Stub.JsonOptions));
        };

        app.Map("/fh/ws", ctx => site.Channel.Serve(ctx, JsonSerializer.Serialize(new { type = "time_msg", data = new { time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } })));

        app.MapPost("/fh/all/home_LoginOrRegister_login", async ctx =>
        {
            var body = JsonNode.Parse(await Stub.Body(ctx));
            var account = site.Find((string)body["username"]);
            if (account == null || account.password != (string)body["password"])
            {
                await Reply(1001, "用户名或密码错误").ExecuteAsync(ctx);
                return;
            }
            var sid = Guid.NewGuid().ToString("N");
            lock (site.Lock)
                Sessions[sid] = account;
            ctx.Response.Cookies.Append("fh_sid", sid, new CookieOptions { Path = "/fh" });
            await Reply(1000, "登录成功", new { username = account.user }).ExecuteAsync(ctx);
        });

        app.MapPost("/fh/all/home_index_init", (HttpContext ctx) =>
        {
            var account = Caller(ctx, site);
            if (account == null)
                return Reply(1004, "请先登录");
            lock (site.Lock)
                return Reply(1000, "", new { userInfo = new { username = account.user, money = account.balance } });
        });

        app.MapPost("/fh/all/home_Orders_placeOrder", async (HttpContext ctx) =>
        {
            var account = Caller(ctx, site);
            if (account == null)
                return Reply(1004, "请先登录");
            var body = JsonNode.Parse(await Stub.Body(ctx));
            var code = (string)body["code"];
            var orders = body["databuf"].AsArray().Select(i => new Order { Lottery = code, Play = (string)i["play"], Money = i["money"].GetValue<decimal>() }).ToList();
            lock (site.Lock)
            {
                if (!LastOpened.TryGetValue(code ?? "", out var issue))
                    return Reply(1005, "该彩种未开盘");
                if (orders.Sum(o => o.Money) > account.balance)
                    return Reply(1006, "余额不足");
                foreach (var order in orders)
                {
                    order.Issue = (issue + 1).ToString();
                    site.Place(account, order);
                }
                return Reply(1000, "下注成功", new { money = account.balance });
            }
        });

        app.MapPost("/fh/all/home_User_orderList", (HttpContext ctx) =>
        {
            // The client asks for page 1 with status "-3" (every status); all of the caller's orders come on that page.
            var account = Caller(ctx, site);
            if (account == null)
                return Reply(1004, "请先登录");
            var orders = site.OrdersOf(account.user);
            orders.Reverse();
            return Reply(1000, "", new
            {
                count = orders.Count,
                p = 1,
                orderList = orders.Select(o => new
                {
                    id = o.Id,
                    username = o.User,
                    code = o.Lottery,
                    open_phase = long.Parse(o.Issue),
                    play = o.Play,
                    money = o.Money.ToString(),
                    result = (o.Settled ? o.Won - o.Money : 0).ToString(),
                    // The rate the order paid at.
                    odds = (o.Settled && o.Money != 0 ? o.Won / o.Money : 0).ToString(),
                    status = !o.Settled ? "未开奖" : o.Won > 0 ? "中奖" : "未中奖",
                    time = o.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                }).ToList(),
            });
        });
    }
}
