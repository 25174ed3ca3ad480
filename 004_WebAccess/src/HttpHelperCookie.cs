/*
 * Keeps one static cookie container shared by the HttpHelp request methods; initCookie swaps in a
 * fresh container holding at most 30 cookies and adds each name=value pair of CookieStr for
 * localhost.
 */
using System;
using System.Net;

static class HttpHelperCookie
{
    public static CookieContainer myCookieContainer = new CookieContainer();
    public static void initCookie()
    {
        myCookieContainer = new CookieContainer(30);

        string CookieStr = "";
        foreach (var i in CookieStr.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = i.Split('=');
            Cookie myCookie = new Cookie(kv[0].Trim().ToString(), kv[1].Trim().ToString());
            myCookie.Domain = "localhost";
            myCookieContainer.Add(myCookie);
        }
    }
}
