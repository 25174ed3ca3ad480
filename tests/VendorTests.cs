/*
 * Checks the calls site accesses make to the vendor's server, whose address comes from LocalUrl in
 * the app config. These are a version check that raises EventVersionUpdata only for a newer
 * version, the customer service QQ for four sites, and the licence login and registration through
 * JxUserApi, both refused with their messages.
 */
using System;
using BettingBll;
using PlayClassifies;
using WebAccess.Api;
using Xunit;

namespace Tests
{
    /// <summary>The vendor's server: version check, customer service QQ and the licence check.</summary>
    public class VendorTests
    {
        static string LocalUrl => System.Configuration.ConfigurationManager.AppSettings["LocalUrl"];

        [Fact]
        public void VersionUpdateRaisedOnlyForANewerVersion()
        {
            var jx = Access.GetAccess(PlayWebEnum.jx);
            // jx has a newer version waiting, so the event carries its download link.
            var url = Events.Next<Uri>(h => jx.EventVersionUpdata += h, jx.VersionUpdate);
            Assert.Equal("http://127.0.0.1:5080/download/jx.zip", url.ToString());

            var al = Access.GetAccess(PlayWebEnum.al);
            // al has no newer version, so nothing may be raised within the 3 s that None waits.
            Assert.True(Events.None<Uri>(h => al.EventVersionUpdata += h, al.VersionUpdate));
        }

        [Theory]
        [InlineData(PlayWebEnum.jx)]
        [InlineData(PlayWebEnum.fh)]
        [InlineData(PlayWebEnum.al)]
        [InlineData(PlayWebEnum.hx)]
        public void CustomerServiceQQForEachSite(PlayWebEnum site)
        {
            var access = Access.GetAccess(site);
            try
            {
                // Each site gets the same number from the vendor's server.
                Assert.Equal("800012345", Events.Next<string>(h => access.EventCustomerSerQQ += h, access.CustomerSerVerQQ));
            }
            finally
            {
                access.Close();
            }
        }

        [Fact]
        public void LicenceLoginAndRegistrationRefused()
        {
            var msg = new TestMsgBox();
            var api = new JxUserApi(Stubs.Url("jx"), msg, LocalUrl, "602");
            Assert.False(api.LocalLogin("someone", "secret"));
            Assert.False(api.Register("someone", "secret", "10001"));
            // Both refusals are recorded in the TestMsgBox, whatever order they came in.
            Assert.Contains(msg.Shown, m => m.Contains("软件账号未授权"));
            Assert.Contains(msg.Shown, m => m.Contains("暂不开放注册"));
        }
    }
}
