// Stand-in for the al site: not written yet.
public static class AlStub
{
    public static void Map(WebApplication app, SiteState site)
    {
    }
}
