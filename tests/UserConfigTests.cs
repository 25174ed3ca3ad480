/*
 * Round-trips the static UserConfig fields through config.ini in the application folder and checks
 * the defaults for keys the file lacks. xUnit builds a new instance for each test and disposes it,
 * so each test ends by deleting the file.
 */
using System;
using System.IO;
using Tools;
using Xunit;

namespace Tests
{
    /// <summary>Saved login details: Tools.UserConfig keeps them in config.ini through kernel32's INI calls (stubs/kernel32/ini.c under Mono).</summary>
    public class UserConfigTests : IDisposable
    {
        static readonly string Ini = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "config.ini";

        public void Dispose() => File.Delete(Ini);

        [Fact]
        public void SavedDetailsReadBack()
        {
            UserConfig.UserName = "alice";
            UserConfig.SavePassWork = true;
            UserConfig.PassWork = "s3cret";
            UserConfig.HttpLinksJson = "[\"http://localhost:5080/jx/\"]";
            UserConfig.Save("");

            // The fields are blanked before Read, so the asserts can only pass on values read back
            // from the file.
            UserConfig.UserName = "";
            UserConfig.SavePassWork = false;
            UserConfig.PassWork = "";
            UserConfig.HttpLinksJson = "[]";
            UserConfig.Read("");

            Assert.Equal("alice", UserConfig.UserName);
            Assert.True(UserConfig.SavePassWork);
            Assert.Equal("s3cret", UserConfig.PassWork);
            Assert.Equal("[\"http://localhost:5080/jx/\"]", UserConfig.HttpLinksJson);
        }

        [Fact]
        public void KeyNeverWrittenReadsItsDefault()
        {
            // A hand-written file holding only userName under ZDTZ; the other fields are set to
            // non-defaults first, so Read must overwrite them with defaults.
            File.WriteAllText(Ini, "[ZDTZ]\r\nuserName=bob\r\n");
            UserConfig.SavePassWork = true;
            UserConfig.HttpLinksJson = "[\"http://localhost:5080/jx/\"]";
            UserConfig.Read("");

            Assert.Equal("bob", UserConfig.UserName);
            Assert.False(UserConfig.SavePassWork);
            Assert.Equal("", UserConfig.PassWork);
            Assert.Equal("[]", UserConfig.HttpLinksJson);
        }
    }
}
