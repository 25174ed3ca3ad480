// Stand-in for the vendor's own server (WebAccess.Api.LocalApi through HttpHelper/Local): the licence
// login and registration always refuse; the version and customer-service answers come from accounts.json.
public static class Vendor
{
    public static void Map(WebApplication app)
    {
        app.MapPost("/vendor/login", () => Stub.Json(new { code = "403", msg = "软件账号未授权", data = (object)null }));
        app.MapPost("/vendor/reg", () => Stub.Json(new { code = "403", msg = "暂不开放注册", data = (object)null }));
        app.MapGet("/vendor/version/2/{softid}", (string softid) =>
        {
            var version = Stub.Data["versions"][softid];
            return version == null
                ? Stub.Json(new { code = "404", msg = "没有此软件", data = (object)null })
                : Stub.Json(new { code = "200", msg = "", data = version });
        });
        app.MapGet("/vendor/customerServiceQQ", () => Stub.Json(new { code = "200", msg = "", data = Stub.Data["customerService"] }));
    }
}
