// Stand-in for the jx site (WebAccess.Api.JxUserApi through ServierHttpHelper's Jx region): form
// POSTs under /jx/ answered with raw JSON or HTML, a session cookie set by LoginValidate, a captcha
// for accounts that need one, and the draw push channel, STOMP over SockJS at
// /jx/stomp/{server}/{session}/websocket (001_BettingBll/src/__/WebSocketMsgHandler.2.cs).
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;

public static class JxStub
{
    /// <summary>An order as the jx site keeps it: the count, unit price and multiple besides the stake.</summary>
    class JxOrder : Order
    {
        public string Amount, Unit, Ratio;
    }

    const string Fanout = "/exchange/HECBET_REFRESHLOTTERY_FANOUT";
    static readonly ConcurrentDictionary<string, string> Keys = new(), Sessions = new();
    static readonly ConcurrentDictionary<WebSocket, string> Subscribed = new();

    public static void Map(WebApplication app, SiteState site)
    {
        app.MapPost("/jx/Account/LogOn", async (HttpContext ctx) =>
        {
            var form = Stub.Form(await Stub.Body(ctx));
            var account = site.Find(form["UserName"]);
            if (account != null && account.captcha)
                lock (site.Lock)
                {
                    if (site.Captcha == "" || form["ValidatorCode"] != site.Captcha)
                        return Stub.Json(new { key = "", code = "-1", msg = "请输入验证码", validatorImg = Image(site), path = "" });
                    site.Captcha = ""; // a code answers one login
                }
            if (account == null || account.password != form["Password"])
                return Stub.Json(new { key = "-1", code = "0", msg = "用户名或密码错误", validatorImg = "", path = "" });
            var key = Guid.NewGuid().ToString("N");
            Keys[key] = account.user;
            return Stub.Json(new { key, code = "0", msg = "", validatorImg = "", path = "/jx/Home/Index" });
        });
        app.MapPost("/jx/LoginValidate", async (HttpContext ctx) =>
        {
            var form = Stub.Form(await Stub.Body(ctx));
            if (!Keys.TryRemove(form.GetValueOrDefault("key", ""), out var user))
                return Results.Text("<html><body>登录已失效</body></html>", "text/html; charset=utf-8");
            var session = Guid.NewGuid().ToString("N");
            Sessions[session] = user;
            ctx.Response.Cookies.Append("jxsid", session, new CookieOptions { Path = "/jx" });
            return Results.Text("<html><body>ok</body></html>", "text/html; charset=utf-8");
        });
        app.MapPost("/jx/Account/ReportStatus", () => Results.Text(""));
        app.MapPost("/jx/Account/CheckLoginError", () => Stub.Json(new { validatorImg = Image(site) }));
        app.MapPost("/jx/Home/BalanceInfo", (HttpContext ctx) =>
        {
            var account = User(ctx, site);
            if (account == null)
                return Results.Text("<html><body>请先登录</body></html>", "text/html; charset=utf-8");
            decimal balance;
            lock (site.Lock) balance = account.balance;
            return Results.Text("<ul><li>账号：" + account.user + "</li><li>余额：" + balance.ToString("0.00", CultureInfo.InvariantCulture) + "</li></ul>", "text/html; charset=utf-8");
        });
        app.MapPost("/jx/{lottery}/PlaceOrder", async (HttpContext ctx, string lottery) =>
        {
            var form = Stub.Form(await Stub.Body(ctx));
            var account = User(ctx, site);
            var order = new JxOrder
            {
                Lottery = lottery,
                Issue = form["currentIssueNo"],
                Play = WebUtility.UrlDecode(form["playTypeRadioName"]),
                Numbers = WebUtility.UrlDecode(form["selectedNums"]),
                Amount = form["amount"],
                Unit = form["currencyUnit"],
                Ratio = form["ratio"],
                Money = int.Parse(form["amount"]) * decimal.Parse(form["Price"], CultureInfo.InvariantCulture),
            };
            var message = account == null ? "请先登录" : !site.Place(account, order) ? "余额不足" : "";
            return Stub.Json(new { success = message == "", message, playID = order.Id ?? "", noteTime = order.Time.ToString("yyyy-MM-dd HH:mm:ss") });
        });
        app.MapPost("/jx/Account/OrderDetails", async (HttpContext ctx) =>
        {
            var form = Stub.Form(await Stub.Body(ctx));
            var account = User(ctx, site);
            var o = account == null ? null : site.OrdersOf(account.user).FirstOrDefault(i => i.Id == form["orderId"]) as JxOrder;
            if (o == null)
                return Results.Text("<html><body>没有此订单</body></html>", "text/html; charset=utf-8");
            var rows = new[]
            {
                ("投注号码", o.Numbers), ("投注数量", o.Amount), ("单注金额", o.Unit), ("倍数", o.Ratio), ("期号", o.Issue),
                ("投注金额", Money(o.Money)), ("彩种", o.Lottery), ("玩法", o.Play), ("中奖注数", o.Won > 0 ? "1" : "0"),
                ("奖金/赔率", "-"), ("开奖号码", o.DrawNumbers), ("中奖金额", Money(o.Won)), ("交易时间", o.Time.ToString("yyyy-MM-dd HH:mm:ss")),
                ("返点", "0"), ("状态", !o.Settled ? "等待开奖" : o.Won > 0 ? "已中奖" : "未中奖"), ("盈亏", o.Settled ? Money(o.Won - o.Money) : "0.00"),
            };
            return Results.Text("<html><body><table>\r\n" + string.Concat(rows.Select(r => "<tr><th>" + r.Item1 + "</th><td>" + r.Item2 + "</td></tr>\r\n")) + "</table></body></html>", "text/html; charset=utf-8");
        });

        app.Map("/jx/stomp/{server}/{session}/websocket", async (HttpContext ctx, string session) =>
        {
            await site.Channel.Serve(ctx, "o", (ws, text) => Received(ws, text, session));
            foreach (var ws in Subscribed.Keys.Where(w => w.State != WebSocketState.Open))
                Subscribed.TryRemove(ws, out _);
        });
        site.Opened += draw =>
        {
            var body = JsonSerializer.Serialize(new { SendContent = new { LotteryType = draw.lottery, CurrentLotteryNum = draw.numbers, LotteryID = draw.lottery, IssueNo = draw.issue } }, Stub.JsonOptions);
            foreach (var (ws, id) in Subscribed)
                try
                {
                    Channel.Send(ws, Frame("MESSAGE\nsubscription:" + id + "\ndestination:" + Fanout + "\nmessage-id:" + Guid.NewGuid().ToString("N")
                        + "\nredelivered:false\ncontent-length:" + Encoding.UTF8.GetByteCount(body) + "\n\n" + body));
                }
                catch (Exception) { }
        };
    }

    /// <summary>A STOMP frame the client sent, inside SockJS's ["..."]; its LF and NUL may come raw or JSON-escaped.</summary>
    static Task Received(WebSocket ws, string text, string session)
    {
        var frame = text.Trim().TrimStart('[').TrimEnd(']').Trim('"').Replace("\\n", "\n").Replace("\\u0000", "\0");
        var lines = frame.Split('\n');
        var headers = lines.Skip(1).Where(l => l.Contains(':')).ToDictionary(l => l[..l.IndexOf(':')].Trim(), l => l[(l.IndexOf(':') + 1)..].Trim());
        switch (lines[0].Trim())
        {
            case "CONNECT":
            case "STOMP":
                return Channel.Send(ws, Frame("CONNECTED\nserver:jx-stub/1.0\nsession:" + session + "\nheart-beat:0,0\nversion:1.1\n\n"));
            case "SUBSCRIBE":
                if (headers.GetValueOrDefault("destination") == Fanout)
                    Subscribed[ws] = headers.GetValueOrDefault("id", "sub-0");
                break;
        }
        return Task.CompletedTask;
    }

    /// <summary>A SockJS "a" frame carrying one STOMP frame, ended by NUL.</summary>
    static string Frame(string stomp) => "a[" + JsonSerializer.Serialize(stomp + "\0", Stub.JsonOptions) + "]";

    static string Image(SiteState site)
    {
        site.NewCaptcha();
        return "data:image/png;base64," + Stub.BlankPngBase64;
    }

    static Account User(HttpContext ctx, SiteState site) =>
        ctx.Request.Cookies.TryGetValue("jxsid", out var session) && Sessions.TryGetValue(session, out var user) ? site.Find(user) : null;

    static string Money(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);
}
