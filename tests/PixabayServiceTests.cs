/*
 * Tests the Pixabay client and Program's refresh and logging against the local service
 * replacement. It checks which pictures a fetched list keeps and their fields and expiry. It then
 * points Program.BaseURL at an address where nothing answers and calls the private timer handler
 * by reflection. Last, it checks that a logged exception reaches the service's log file. The
 * reflection test writes Program's private static fields by name, so renaming any of them breaks
 * it.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Pixabay_Wallpaper.Tests
{
    // Runs against the service replacement that tests/run starts (stubs/up) and that PIXABAY_WALLPAPER_URL names.
    public class PixabayServiceTests
    {
        [Test]
        public void GetPicturesKeepsTheMatchingJpgPictures()
        {
            var nature = Pixabay.GetPictures("nature", "");
            var sea = Pixabay.GetPictures("", "sea");

            Assert.That(nature.Pictures.Select(p => p.ID), Is.EqualTo(new[] { "101", "102" }));
            // The URL is expected to be absolute, made from Program.BaseURL plus the image path on
            // the service.
            Assert.That(nature.Pictures[0].URL, Is.EqualTo(Program.BaseURL + "images/sunset.jpg"));
            Assert.That(nature.Pictures[0].User, Is.EqualTo("anna"));
            // ExpireDate is expected one hour ahead, and the one-minute tolerance covers the time
            // the request takes.
            Assert.That(nature.ExpireDate, Is.EqualTo(DateTime.Now.AddSeconds(3600)).Within(TimeSpan.FromMinutes(1)));
            Assert.That(sea.Pictures.Select(p => p.ID), Is.EqualTo(new[] { "101" }));
        }

        static FieldInfo Field(string name)
        {
            // If no private static field has this name, GetField returns null and the later
            // SetValue call throws.
            return typeof(Program).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
        }

        // Where nothing answers, GetPictures gives null, and the list timer keeps the expired list and waits twice as long each time.
        [Test]
        public void WhereNothingAnswersTheExpiredListStaysAndTheRefreshWaitsLonger()
        {
            var baseURL = typeof(Program).GetField("BaseURL");
            var address = Program.BaseURL;
            var expired = new PicturesList { Pictures = new List<Picture>(), ExpireDate = DateTime.Now.AddSeconds(-1) };
            var tick = typeof(Program).GetMethod("tmrGetPictures_Tick", BindingFlags.NonPublic | BindingFlags.Static);
            // BaseURL is a public static field, so this change holds for the whole test run until
            // the finally block puts the old address back.
            baseURL.SetValue(null, "http://127.0.0.1:1/");
            try
            {
                Assert.That(Pixabay.GetPictures("", ""), Is.Null);

                using (var timer = new Timer { Interval = 1000 })
                using (var icon = new NotifyIcon())
                {
                    // All four fields are set before the handler runs, and the handler is called
                    // with a null sender just as a timer tick would call it.
                    Field("_settings").SetValue(null, new Settings());
                    Field("_systrayIcon").SetValue(null, icon);
                    Field("_tmrGetPictures").SetValue(null, timer);
                    Field("_pictures").SetValue(null, expired);
                    tick.Invoke(null, new object[] { null, EventArgs.Empty });
                    tick.Invoke(null, new object[] { null, EventArgs.Empty });

                    Assert.That(Field("_pictures").GetValue(null), Is.SameAs(expired));
                    // Two failed ticks double the interval twice: 1000 becomes 2000, then 4000.
                    Assert.That(timer.Interval, Is.EqualTo(4000));
                }
            }
            finally
            {
                baseURL.SetValue(null, address);
            }
        }

        [Test]
        public void LogExceptionReachesTheService()
        {
            var log = Environment.GetEnvironmentVariable("PIXABAY_SERVICE_LOG");
            var marker = "test report " + Guid.NewGuid();

            Program.LogException(new InvalidOperationException(marker));

            // The loop checks up to 50 times at 100 ms, about five seconds, because the entry may
            // appear after LogException returns. The Guid in the marker stops an entry from an
            // earlier run from passing the check.
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(marker)); i++)
                Thread.Sleep(100);
            Assert.That(File.ReadAllText(log), Does.Contain("System.InvalidOperationException: " + marker));
        }
    }
}
