using NUnit.Framework;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Pixabay_Wallpaper.Tests
{
    public class StartTests
    {
        // Starts the program with the README's start command, in a HOME of its own, and waits until
        // the desktop stand-in records the first picture of the service replacement's list.
        [Test]
        public void TheStartedProgramSetsTheFirstPictureOfTheList()
        {
            var home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var desktopLog = Path.Combine(home, "desktop.log");
            var start = new ProcessStartInfo("setsid", "bash start") { UseShellExecute = false };
            start.WorkingDirectory = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../..");
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["USER32_STUB_LOG"] = desktopLog;
            start.EnvironmentVariables["PIXABAY_SERVICE_LOG"] = Path.Combine(home, "service.log");

            using (var program = Process.Start(start))
            {
                try
                {
                    for (int i = 0; i < 600 && !File.Exists(desktopLog) && !program.HasExited; i++)
                        Thread.Sleep(100);

                    Assert.That(File.ReadAllText(desktopLog), Does.EndWith("/PixabayWallpaper/PixabayWallpaper/1.0.0/101\n"));
                    Assert.That(program.HasExited, Is.False);
                }
                finally
                {
                    // setsid made the start command the leader of its own group: end all of it.
                    Process.Start("kill", "-TERM -- -" + program.Id).WaitForExit();
                    program.WaitForExit();
                    Directory.Delete(home, true);
                }
            }
        }
    }
}
