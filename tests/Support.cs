using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BettingBll;
using BettingBll.Model;
using PlayClassifies;
using PlayClassifies.LocalClassify;
using WebAccess;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-ins started by tests/run.sh: each site's URL and the admin calls.
    /// </summary>
    static class Stubs
    {
        public const string Admin = "http://127.0.0.1:5080";

        /// <summary>The site's base URL; the Hx cookies are set for localhost, so the sites are reached by that name.</summary>
        public static string Url(string site) => "http://localhost:5080/" + site + "/";

        public static string Get(string path)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(Admin + path);
        }

        public static string Post(string path, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(Admin + path, json);
            }
        }

        /// <summary>Opens a draw: settles that issue's orders with what each won and pushes it through the site's channel.</summary>
        public static void Draw(string site, string lottery, string issue, string numbers, params decimal[] won)
        {
            Post("/admin/draw", Newtonsoft.Json.JsonConvert.SerializeObject(new { site, lottery, issue, numbers, won }));
        }

        public static string Captcha(string site) => Get("/admin/captcha/" + site);
    }

    /// <summary>
    /// The sites as the program joins them, pointed at the stand-ins, and the bet the site tests place.
    /// </summary>
    static class Sites
    {
        public const string Plan = "----------DWD----------\r\n101-110期 定位胆万位五码(13579) 0105等开\r\n当前计划统计";

        public static IAccess Open(PlayWebEnum site)
        {
            var access = Access.GetAccess(site);
            access.ChangeUrl(Stubs.Url(site.ToString()));
            return access;
        }

        /// <summary>The plan's 万位五码 (13579) on 重庆时时彩, read by the site's classifier.</summary>
        public static IClassify Classify(PlayWebEnum site)
        {
            var c = PlayClassifyControl.GetClassify(site, "万位五码", LocalLotteryEnum.重庆时时彩);
            c.AnalysisPlan(Plan, "DWD");
            return c;
        }

        /// <summary>Bets the plan after <paramref name="issue"/> at 2 a note; returns the first value EventPlaySuccess raises.</summary>
        public static string Bet(IAccess access, PlayWebEnum site, double issue, out BettingInfo info)
        {
            var c = Classify(site);
            BettingInfo bet = null;
            var placed = Events.Next<string>(h => access.EventPlaySuccess += (a, b) => h(a), () => Assert.True(access.TouZhu(c, LocalLotteryEnum.重庆时时彩, issue, 2, "1", out bet)));
            info = bet;
            return placed;
        }
    }

    /// <summary>
    /// Answers the message boxes BettingBll.MsgBox shows (tests run under Xvfb), keeping their texts.
    /// </summary>
    static class MsgBoxes
    {
        static readonly List<string> _shown = new List<string>();
        static readonly FieldInfo _text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)?.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        static MsgBoxes()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    try
                    {
                        var forms = new Form[Application.OpenForms.Count];
                        ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                        foreach (var form in forms.Where(f => f != null && f.Visible))
                        {
                            lock (_shown)
                                _shown.Add(_text?.GetValue(form) as string ?? form.Text);
                            form.BeginInvoke((Action)form.Close);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Waits until a message box holding <paramref name="text"/> was shown.</summary>
        public static bool Shown(string text, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            do
            {
                lock (_shown)
                    if (_shown.Any(s => s.Contains(text)))
                        return true;
                Thread.Sleep(100);
            } while (DateTime.Now < end);
            return false;
        }

        /// <summary>Starts answering message boxes; call before a job that may show one.</summary>
        public static void Watch()
        {
        }
    }

    class TestMsgBox : IMsgBox
    {
        public readonly List<string> Shown = new List<string>();

        public bool ShowMsg(string msg)
        {
            lock (Shown)
                Shown.Add(msg);
            return true;
        }
    }

    static class Events
    {
        /// <summary>
        /// Subscribes through <paramref name="subscribe"/>, runs <paramref name="job"/>, and returns the
        /// first value the event raises; fails when none comes in time.
        /// </summary>
        public static T Next<T>(Action<Action<T>> subscribe, Action job, int seconds = 20)
        {
            var got = new List<T>();
            var signal = new ManualResetEventSlim();
            subscribe(v => { lock (got) got.Add(v); signal.Set(); });
            job();
            Assert.True(signal.Wait(TimeSpan.FromSeconds(seconds)), "no event in " + seconds + " s");
            lock (got)
                return got[0];
        }

        /// <summary>True when the event raises nothing within <paramref name="seconds"/>.</summary>
        public static bool None<T>(Action<Action<T>> subscribe, Action job, int seconds = 3)
        {
            var signal = new ManualResetEventSlim();
            subscribe(v => signal.Set());
            job();
            return !signal.Wait(TimeSpan.FromSeconds(seconds));
        }
    }
}
