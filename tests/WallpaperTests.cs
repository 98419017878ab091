using Microsoft.Win32;
using NUnit.Framework;
using System;
using System.IO;
using System.Windows.Forms;

namespace Pixabay_Wallpaper.Tests
{
    // Runs against the stand-ins that tests/run brings up (stubs/up): the service, libuser32.so and the registry key.
    public class WallpaperTests
    {
        [Test]
        public void SetDownloadsOnceWritesTheStyleAndHandsThePathToTheDesktop()
        {
            var desktopLog = Environment.GetEnvironmentVariable("USER32_STUB_LOG");
            var picture = Pixabay.GetPictures("nature", "sunset").Pictures[0];
            var file = Path.Combine(Application.LocalUserAppDataPath, picture.ID);
            File.Delete(file);
            File.Delete(desktopLog);

            Wallpaper.Set(picture.ID, picture.URL, Wallpaper.Style.Stretched);
            // A second call finds the file and does not download it again, so a dead URL does not matter.
            Wallpaper.Set(picture.ID, Program.BaseURL + "images/missing.jpg", Wallpaper.Style.Fill);

            var served = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs/images/sunset.jpg");
            Assert.That(File.ReadAllBytes(file), Is.EqualTo(File.ReadAllBytes(served)));
            Assert.That(File.ReadAllLines(desktopLog), Is.EqualTo(new[] { "wallpaper: " + file, "wallpaper: " + file }));
            using (var key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
            {
                Assert.That(key.GetValue("WallpaperStyle"), Is.EqualTo("10"));
                Assert.That(key.GetValue("TileWallpaper"), Is.EqualTo("0"));
            }
        }
    }
}
