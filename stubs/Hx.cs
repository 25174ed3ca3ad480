// Stand-in for the hx site: not written yet.
public static class HxStub
{
    public static void Map(WebApplication app, SiteState site)
    {
    }
}
