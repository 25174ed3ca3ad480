// Stand-in for the al site (WebAccess.Api.AlUserApi through ServierHttpHelper's Al calls): plain JSON
// POSTs without an envelope at /al/user/signin, /al/getinfo/money, /al/inup and /al/getinfo/het, and its
// push websocket at /al/ws, which sends each draw as {event:"game_open",game_code,number,round,arr}.
// Each sign-in makes a new oid and drops the account's earlier one ("4001": logged in elsewhere). The
// order history lists settled orders only, newest first, in pages (issueno = page, lotteryid = size).
using System.Globalization;
using System.Text.Json.Nodes;

public static class AlStub
{
    public static void Map(WebApplication app, SiteState site)
    {
        var oids = new Dictionary<string, Account>();
        Account ByOid(JsonObject body)
        {
            lock (oids)
                return oids.GetValueOrDefault(body["oid"]?.ToString() ?? "");
        }
        async Task<JsonObject> Read(HttpContext ctx) => JsonNode.Parse(await Stub.Body(ctx)).AsObject();
        var elsewhere = Stub.Json(new { msg = "4001" });

        app.MapPost("/al/user/signin", async (HttpContext ctx) =>
        {
            var body = await Read(ctx);
            var account = site.Find(body["username"]?.ToString());
            if (account == null)
                return Stub.Json(new { msg = "2001" });
            if (account.password != body["pwd"]?.ToString())
                return Stub.Json(new { msg = "2002" });
            var oid = Guid.NewGuid().ToString("N");
            lock (oids)
            {
                foreach (var old in oids.Where(o => o.Value == account).Select(o => o.Key).ToList())
                    oids.Remove(old);
                oids[oid] = account;
            }
            lock (site.Lock)
                return Stub.Json(new { oid, money = account.balance.ToString(CultureInfo.InvariantCulture), msg = "" });
        });

        app.MapPost("/al/getinfo/money", async (HttpContext ctx) =>
        {
            var account = ByOid(await Read(ctx));
            if (account == null)
                return elsewhere;
            lock (site.Lock)
                return Stub.Json(new { user_balance = account.balance.ToString(CultureInfo.InvariantCulture) });
        });

        // A bet: oid, game_code, type, round and one "<play key>":"<stake>" pair per entry; one order each.
        app.MapPost("/al/inup", async (HttpContext ctx) =>
        {
            var body = await Read(ctx);
            var account = ByOid(body);
            if (account == null)
                return elsewhere;
            var round = decimal.Parse(body["round"].ToString(), CultureInfo.InvariantCulture).ToString("0");
            var plays = body.Where(p => p.Key is not ("oid" or "game_code" or "type" or "round"))
                .Select(p => new Order
                {
                    Lottery = body["game_code"].ToString(),
                    Issue = round,
                    Play = body["type"] + ":" + p.Key,
                    Money = decimal.Parse(p.Value.ToString(), CultureInfo.InvariantCulture),
                }).ToList();
            lock (site.Lock)
            {
                if (plays.Sum(o => o.Money) > account.balance)
                    return Stub.Json(new { msg = "余额不足" });
                plays.ForEach(o => site.Place(account, o));
            }
            return Stub.Json(plays.Select(o => new { id = o.Id, re = "1", countplay = "1", item = o.Play }));
        });

        app.MapPost("/al/getinfo/het", async (HttpContext ctx) =>
        {
            var body = await Read(ctx);
            var account = ByOid(body);
            if (account == null)
                return elsewhere;
            int page = int.Parse(body["issueno"].ToString()), size = int.Parse(body["lotteryid"].ToString());
            var res = site.OrdersOf(account.user).Where(o => o.Settled).Reverse().Skip((page - 1) * size).Take(size)
                .Select(o => new
                {
                    no = o.Id,
                    win_money = (o.Won - o.Money).ToString(CultureInfo.InvariantCulture),
                    detail = o.Play,
                    round = o.Issue,
                    rate = (o.Won / o.Money).ToString("0.##", CultureInfo.InvariantCulture),
                });
            return Stub.Json(new[] { new { res } });
        });

        app.Map("/al/ws", (HttpContext ctx) => site.Channel.Serve(ctx));
        site.Opened += draw => site.Channel.Broadcast(System.Text.Json.JsonSerializer.Serialize(new
        {
            @event = "game_open",
            game_code = draw.lottery,
            number = draw.numbers,
            round = draw.issue,
            arr = draw.numbers.Split(','),
        }, Stub.JsonOptions));
    }
}
