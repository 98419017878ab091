/*
 * Tests that Settings can be saved and read back. SetUp removes settings.xml from the local
 * app-data folder, so each test starts without a file. One test checks the defaults. The other
 * edits the stored elements directly, saves them, and reads them back through a new instance's
 * typed properties.
 */
using NUnit.Framework;
using System.IO;
using System.Windows.Forms;

namespace Pixabay_Wallpaper.Tests
{
    public class SettingsTests
    {
        [SetUp]
        public void RemoveStoredSettings()
        {
            // File.Delete does not throw when the file is missing, so this also works on the first
            // run.
            File.Delete(Path.Combine(Application.LocalUserAppDataPath, "settings.xml"));
        }

        [Test]
        public void WithoutAFileTheDefaultsApply()
        {
            var settings = new Settings();

            Assert.That(settings.Orientation, Is.EqualTo(Wallpaper.Style.Fit));
            Assert.That(settings.AutoChange, Is.True);
            Assert.That(settings.AutoChangeMinutes, Is.EqualTo(30));
            Assert.That(settings.ShowNotification, Is.True);
            Assert.That(settings.Category, Is.Empty);
            Assert.That(settings.Tags, Is.Empty);
        }

        [Test]
        public void SavedSettingsAreReadBack()
        {
            var settings = new Settings();
            settings.Element("Orientation").SetValue(Wallpaper.Style.Stretched);
            settings.Element("AutoChange").SetValue(false);
            // The minutes are stored as an attribute on the AutoChange element, and
            // AutoChangeMinutes reads them from there. The Notify element is read back through
            // ShowNotification.
            settings.Element("AutoChange").SetAttributeValue("Minutes", 5);
            settings.Element("Notify").SetValue(false);
            settings.Element("Category").SetValue("nature");
            settings.Element("Tags").SetValue("sea sunset");
            settings.Save();

            var loaded = new Settings();

            Assert.That(loaded.Orientation, Is.EqualTo(Wallpaper.Style.Stretched));
            Assert.That(loaded.AutoChange, Is.False);
            Assert.That(loaded.AutoChangeMinutes, Is.EqualTo(5));
            Assert.That(loaded.ShowNotification, Is.False);
            Assert.That(loaded.Category, Is.EqualTo("nature"));
            Assert.That(loaded.Tags, Is.EqualTo("sea sunset"));
        }
    }
}
