// Stand-in for the hx site (WebAccess.Api.HxUserApi: api/auth/login, api/captcha, api/account/balance,
// api/lottery/projects, api/lottery/bet, each after a bearer token) and for the vendor's TCP socket
// server on 127.0.0.1:10250 (BettingBll's 恒煊.WebSocketMsgHandler over Socket.Socket), which builds
// the login parameters from the user and password it is sent and pushes each draw as "newPlay".
// Unknown tokens get status 20102; POST /admin/hx/expire/{user} lets that user's tokens expire, and
// the next call with one is refused with a new token, as the site renews an expired authorization.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class HxStub
{
    const string Sup = "&sup;";
    static readonly Dictionary<string, string> Tokens = new(), Expired = new();
    static readonly List<TcpClient> Clients = new();
    static string _key;

    public static void Map(WebApplication app, SiteState site)
    {
        app.MapPost("/hx/api/auth/login", async (HttpContext ctx) =>
        {
            var p = JsonNode.Parse(await Stub.Body(ctx));
            var account = site.Find((string)p["username"]);
            if (account == null || account.password != (string)p["password"])
                return Stub.Json(new { status = 20201, message = "用户名或密码错误" });
            lock (site.Lock)
            {
                if (account.captcha && (_key == null || (string)p["validcode"] != _key + ":" + site.Captcha))
                    return Stub.Json(new { status = 20206, message = "请输入验证码" });
                _key = null;
            }
            return Stub.Json(new { status = 10000, message = "登录成功", data = new { token = NewToken(account.user), token_type = "bearer", cookie = new { cookie_name = "hx_session", sessid = Guid.NewGuid().ToString("N"), cookie_path = "/" } } });
        });
        app.MapGet("/hx/api/captcha", () =>
        {
            site.NewCaptcha();
            lock (site.Lock) _key = Guid.NewGuid().ToString("N");
            return Stub.Json(new { status = 10000, data = new { image_url = "data:image/png;base64," + Stub.BlankPngBase64, key = _key, refresh_url = "api/captcha" } });
        });
        app.MapGet("/hx/api/account/balance", (HttpContext ctx) =>
        {
            var user = User(ctx, out var refused);
            if (user == null) return refused;
            lock (site.Lock) return Stub.Json(new { status = 10000, data = new { balance = site.Find(user).balance } });
        });
        app.MapGet("/hx/api/lottery/projects", (HttpContext ctx) =>
        {
            var user = User(ctx, out var refused);
            if (user == null) return refused;
            // bonus is -1 until the draw settled the order.
            return Stub.Json(new { status = 10000, data = site.OrdersOf(user).Select(o => new { encoded_id = o.Id, lottery = o.Lottery, issue = o.Issue, method = o.Play, total_price = o.Money, bonus = o.Settled ? o.Won : -1, created_at = o.Time.ToString("yyyy-MM-dd HH:mm:ss") }) });
        });
        app.MapPost("/hx/api/lottery/bet", async (HttpContext ctx) =>
        {
            var bet = JsonNode.Parse(await Stub.Body(ctx));
            var user = User(ctx, out var refused);
            if (user == null) return refused;
            var p = bet["lt_project"][0];
            // A stake is nums × times × 2 in the unit of its mode (1 yuan, 1 jiao, 1 fen, 1 li).
            if ((decimal)p["money"] != (int)p["nums"] * (int)p["times"] * 2m / (decimal)Math.Pow(10, (int)p["mode"] - 1))
                return Stub.Json(new { status = 20301, message = "投注金额与注数不符" });
            var order = new Order { Lottery = (string)bet["lotteryid"], Issue = (string)bet["lt_issue_start"], Play = p["methodid"].ToString(), Numbers = (string)p["codes"], Money = (decimal)p["money"] };
            if (!site.Place(site.Find(user), order))
                return Stub.Json(new { status = 20302, message = "余额不足" });
            return Stub.Json(new { status = 10000, message = "投注成功", data = new { id = order.Id } });
        });
        app.MapPost("/admin/hx/expire/{user}", (string user) =>
        {
            lock (Tokens)
                foreach (var token in Tokens.Where(t => t.Value == user).Select(t => t.Key).ToList())
                {
                    Tokens.Remove(token);
                    Expired[token] = user;
                }
            return Results.Ok();
        });

        // A draw's lottery is the site's lotteryid (e.g. "19"), pushed as lid.
        site.Opened += draw =>
        {
            var text = JsonSerializer.Serialize(new { title = "newPlay", msg = "开奖", code = "200", data = new { lid = int.Parse(draw.lottery), num = draw.issue, number = draw.numbers, CompleteNum = draw.issue } }, Stub.JsonOptions);
            lock (Clients)
                foreach (var client in Clients)
                    Task.Run(() => Send(client, text));
        };
        _ = Listen();
    }

    static string NewToken(string user)
    {
        var token = Guid.NewGuid().ToString("N");
        lock (Tokens) Tokens[token] = user;
        return token;
    }

    /// <summary>The user whose bearer token the request carries, or null with the answer refusing it.</summary>
    static string User(HttpContext ctx, out IResult refused)
    {
        var token = ctx.Request.Headers.Authorization.ToString().Replace("bearer ", "");
        refused = null;
        lock (Tokens)
        {
            if (Tokens.TryGetValue(token, out var user))
                return user;
            if (Expired.Remove(token, out user))
            {
                refused = Stub.Json(new { status = 20101, message = "authorization expired, a new token is issued", data = new { token = NewToken(user) } });
                return null;
            }
        }
        refused = Stub.Json(new { status = 20102, message = "请先登录" });
        return null;
    }

    static async Task Listen()
    {
        var listener = new TcpListener(IPAddress.Loopback, 10250);
        listener.Start();
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            client.NoDelay = true;
            lock (Clients) Clients.Add(client);
            _ = Task.Run(() => Serve(client));
        }
    }

    /// <summary>Reads the client's messages (registerServer, LoginAnalysis) until it closes.</summary>
    static async Task Serve(TcpClient client)
    {
        var buffer = new byte[4096];
        var text = "";
        try
        {
            int n;
            while ((n = await client.GetStream().ReadAsync(buffer)) > 0)
            {
                text += Encoding.UTF8.GetString(buffer, 0, n);
                int end;
                while ((end = text.IndexOf(Sup)) >= 0)
                {
                    var msg = text[..end];
                    text = text[(end + Sup.Length)..];
                    if (!msg.StartsWith("LoginAnalysis "))
                        continue;
                    var sent = JsonNode.Parse(msg["LoginAnalysis ".Length..]);
                    Send(client, JsonSerializer.Serialize(new { title = "PushLoginAnalysisResult", data = new { username = (string)sent["UserName"], password = (string)sent["Password"], validcode = "", saveUser = "1", loginpass = (string)sent["Password"], nonce = Guid.NewGuid().ToString("N"), grant_type = "password", client_id = "web" } }, Stub.JsonOptions));
                }
            }
        }
        catch (Exception) { }
        lock (Clients) Clients.Remove(client);
        client.Dispose();
    }

    /// <summary>One message per write; messages sent close together may reach the client in one read.</summary>
    static void Send(TcpClient client, string text)
    {
        lock (client)
            try
            {
                client.GetStream().Write(Encoding.UTF8.GetBytes(text + Sup));
            }
            catch (Exception) { }
    }
}
