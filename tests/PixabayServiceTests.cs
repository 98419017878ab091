using NUnit.Framework;
using System;
using System.IO;
using System.Linq;
using System.Threading;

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
            Assert.That(nature.Pictures[0].URL, Is.EqualTo(Program.BaseURL + "images/sunset.jpg"));
            Assert.That(nature.Pictures[0].User, Is.EqualTo("anna"));
            Assert.That(nature.ExpireDate, Is.EqualTo(DateTime.Now.AddSeconds(3600)).Within(TimeSpan.FromMinutes(1)));
            Assert.That(sea.Pictures.Select(p => p.ID), Is.EqualTo(new[] { "101" }));
        }

        [Test]
        public void GetPicturesGivesNullWhereNothingAnswers()
        {
            var baseURL = typeof(Program).GetField("BaseURL");
            var address = Program.BaseURL;
            baseURL.SetValue(null, "http://127.0.0.1:1/");
            try
            {
                Assert.That(Pixabay.GetPictures("", ""), Is.Null);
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

            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(marker)); i++)
                Thread.Sleep(100);
            Assert.That(File.ReadAllText(log), Does.Contain("System.InvalidOperationException: " + marker));
        }
    }
}
