// Stand-in for the velbelia site: not written yet.
public static class VelbeliaStub
{
    public static void Map(WebApplication app, SiteState site)
    {
    }
}
