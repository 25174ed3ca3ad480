// Stand-in servers for the betting client: the four betting sites (jx, fh, al, hx), the velbelia
// site, their push channels, and the vendor's own server, all on one loopback HTTP port (STUB_PORT,
// 5080 by default) under a path each, plus the Hx TCP socket on 127.0.0.1:10250. None of these is
// the real server: each answers the shapes the client code reads, from the state in State.cs.
var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
app.Urls.Add("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STUB_PORT") ?? "5080"));
app.UseWebSockets();
Stub.Load(Path.Combine(AppContext.BaseDirectory, "accounts.json"));

Vendor.Map(app);
JxStub.Map(app, Stub.Sites["jx"]);
FhStub.Map(app, Stub.Sites["fh"]);
AlStub.Map(app, Stub.Sites["al"]);
HxStub.Map(app, Stub.Sites["hx"]);
VelbeliaStub.Map(app, Stub.Sites["velbelia"]);

// Admin calls: what a person or the site's back office does by hand.
app.MapPost("/admin/draw", async (HttpContext ctx) =>
{
    var draw = System.Text.Json.JsonSerializer.Deserialize<Draw>(await Stub.Body(ctx));
    Stub.Sites[draw.site].Open(draw);
    return Results.Ok();
});
app.MapGet("/admin/captcha/{site}", (string site) => Stub.Sites[site].Captcha);
app.MapGet("/admin/orders/{site}", (string site) =>
{
    var state = Stub.Sites[site];
    lock (state.Lock)
        return Stub.Json(state.Orders.Select(o => new { id = o.Id, user = o.User, lottery = o.Lottery, issue = o.Issue, play = o.Play, numbers = o.Numbers, money = o.Money, won = o.Won, settled = o.Settled }).ToList());
});
app.MapPost("/admin/drop/{site}", (string site) => { Stub.Sites[site].Channel.Drop(); return Results.Ok(); });

app.Run();
