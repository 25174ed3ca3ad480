// Stand-in state shared by every site stand-in: the accounts read from accounts.json, the orders as
// they are placed, the captcha codes made per request and the draws opened through /admin/draw.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

public class Account
{
    public string user { get; set; }
    public string password { get; set; }
    public decimal balance { get; set; }
    public bool captcha { get; set; }
}

public class Order
{
    public string Id;
    public string User;
    public string Lottery;
    public string Issue;
    public string Play;
    public string Numbers;
    public decimal Money;
    public decimal Won;
    public bool Settled;
    public string DrawNumbers = "";
    public DateTime Time = DateTime.Now;
}

public class Draw
{
    public string site { get; set; }
    public string lottery { get; set; }
    public string issue { get; set; }
    public string numbers { get; set; }
    /// <summary>What each order of that issue won, in the order they were placed; missing ones won 0.</summary>
    public List<decimal> won { get; set; } = new();
    /// <summary>velbelia: the issue sold next, when it is not the drawn one plus one (a new day's first).</summary>
    public string next { get; set; }
}

public class SiteState
{
    public readonly object Lock = new();
    public List<Account> Accounts = new();
    public List<Order> Orders = new();
    public string Captcha = "";
    public Channel Channel = new();
    /// <summary>Raised after a draw settled this site's orders; the site pushes it through its channel.</summary>
    public event Action<Draw> Opened;
    int _next = 1000;

    public Account Find(string user) => Accounts.FirstOrDefault(a => a.user == user);

    public string NewCaptcha()
    {
        lock (Lock) Captcha = Random.Shared.Next(1000, 10000).ToString();
        return Captcha;
    }

    /// <summary>Records the order and takes its stake off the balance; false when the balance is short.</summary>
    public bool Place(Account account, Order order)
    {
        lock (Lock)
        {
            if (order.Money > account.balance)
                return false;
            account.balance -= order.Money;
            order.User = account.user;
            order.Id = (++_next).ToString();
            Orders.Add(order);
            return true;
        }
    }

    public List<Order> OrdersOf(string user) { lock (Lock) return Orders.Where(o => o.User == user).ToList(); }

    public void Open(Draw draw)
    {
        lock (Lock)
        {
            var orders = Orders.Where(o => o.Issue == draw.issue && !o.Settled
                && (string.IsNullOrEmpty(draw.lottery) || o.Lottery == draw.lottery)).ToList();
            for (int i = 0; i < orders.Count; i++)
            {
                orders[i].Won = i < draw.won.Count ? draw.won[i] : 0;
                orders[i].Settled = true;
                orders[i].DrawNumbers = draw.numbers;
                Find(orders[i].User).balance += orders[i].Won;
            }
        }
        Opened?.Invoke(draw);
    }
}

public static class Stub
{
    public static JsonObject Data;
    public static Dictionary<string, SiteState> Sites = new();

    /// <summary>A blank 1x1 PNG: the captcha image stands in for the picture a person reads.</summary>
    public const string BlankPngBase64 = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==";

    public static void Load(string path)
    {
        Data = JsonNode.Parse(File.ReadAllText(path)).AsObject();
        foreach (var site in Data["sites"].AsObject())
            Sites[site.Key] = new SiteState { Accounts = site.Value.Deserialize<List<Account>>() };
    }

    public static async Task<string> Body(HttpContext ctx)
    {
        using var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8);
        return await reader.ReadToEndAsync();
    }

    /// <summary>Splits a form body at '&amp;' and each pair at its first '='; values stay as sent.</summary>
    public static Dictionary<string, string> Form(string body)
    {
        var form = new Dictionary<string, string>();
        foreach (var pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var i = pair.IndexOf('=');
            form[i < 0 ? pair : pair[..i]] = i < 0 ? "" : pair[(i + 1)..];
        }
        return form;
    }

    public static IResult Json(object value) => Results.Text(JsonSerializer.Serialize(value, JsonOptions), "application/json; charset=utf-8");

    public static readonly JsonSerializerOptions JsonOptions = new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
}

/// <summary>The websocket connections of one push channel.</summary>
public class Channel
{
    readonly List<WebSocket> _sockets = new();

    /// <summary>Serves one connection until it closes: greets with <paramref name="hello"/>, hands each text message to <paramref name="received"/>.</summary>
    public async Task Serve(HttpContext ctx, string hello = null, Func<WebSocket, string, Task> received = null)
    {
        if (!ctx.WebSockets.IsWebSocketRequest)
        {
            ctx.Response.StatusCode = 400;
            return;
        }
        using var ws = await ctx.WebSockets.AcceptWebSocketAsync();
        lock (_sockets) _sockets.Add(ws);
        try
        {
            if (hello != null)
                await Send(ws, hello);
            var buffer = new byte[8192];
            var text = new MemoryStream();
            while (ws.State == WebSocketState.Open)
            {
                var r = await ws.ReceiveAsync(buffer, CancellationToken.None);
                if (r.MessageType == WebSocketMessageType.Close)
                    break;
                text.Write(buffer, 0, r.Count);
                if (!r.EndOfMessage)
                    continue;
                var msg = Encoding.UTF8.GetString(text.ToArray());
                text.SetLength(0);
                if (received != null)
                    await received(ws, msg);
            }
        }
        catch (Exception) { }
        finally
        {
            lock (_sockets) _sockets.Remove(ws);
        }
    }

    public static Task Send(WebSocket ws, string text)
    {
        lock (ws)
            ws.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult();
        return Task.CompletedTask;
    }

    public void Broadcast(string text)
    {
        List<WebSocket> all;
        lock (_sockets) all = _sockets.ToList();
        foreach (var ws in all)
            try { Send(ws, text); } catch (Exception) { }
    }

    /// <summary>Drops every connection without a closing handshake, as a lost network would.</summary>
    public void Drop()
    {
        List<WebSocket> all;
        lock (_sockets) all = _sockets.ToList();
        foreach (var ws in all)
            ws.Abort();
    }
}
