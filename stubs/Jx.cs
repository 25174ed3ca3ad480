// Stand-in for the jx site: not written yet.
public static class JxStub
{
    public static void Map(WebApplication app, SiteState site)
    {
    }
}
