// Stand-in for the fh site: not written yet.
public static class FhStub
{
    public static void Map(WebApplication app, SiteState site)
    {
    }
}
