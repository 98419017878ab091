/*
 * Tests SettingsForm against a settings file that SetUp fills with Fill, animals and "cat dog". It
 * checks that the dialog shows the stored values and that Save writes changes to disk and to the
 * Settings instance it was given. It also checks which changes Save reports and that Cancel
 * changes nothing. Controls are found by name anywhere in the form. Run makes the edits and clicks
 * the button from the Shown handler, so both happen inside the modal loop and ShowDialog returns
 * that button's result.
 */
using NUnit.Framework;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Pixabay_Wallpaper.Tests
{
    // Opens the dialog as the tray menu does, so it needs a display (xvfb-run).
    public class SettingsFormTests
    {
        [SetUp]
        public void StoreKnownSettings()
        {
            // The file is deleted first, so values not set here fall back to their defaults. That
            // is why 30 minutes is shown later.
            File.Delete(Path.Combine(Application.LocalUserAppDataPath, "settings.xml"));
            var settings = new Settings();
            settings.Element("Orientation").SetValue(Wallpaper.Style.Fill);
            settings.Element("Category").SetValue("animals");
            settings.Element("Tags").SetValue("cat dog");
            settings.Save();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested containers too, and Single throws unless exactly one
            // control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        // Shows the dialog modally, lets edit change its controls, then presses the given button.
        static DialogResult Run(SettingsForm form, System.Action edit, string button)
        {
            // The handler must be attached before ShowDialog, because code placed after ShowDialog
            // only runs once the dialog has closed.
            form.Shown += (s, e) =>
            {
                edit();
                Find<Button>(form, button).PerformClick();
            };
            return form.ShowDialog();
        }

        [Test]
        public void ShowsTheStoredSettings()
        {
            using (var form = new SettingsForm(new Settings()))
            {
                Assert.That(Find<ComboBox>(form, "cbOrientation").SelectedItem, Is.EqualTo(Wallpaper.Style.Fill));
                Assert.That(Find<RadioButton>(form, "rbAnimals").Checked, Is.True);
                Assert.That(Find<RadioButton>(form, "rbALL").Checked, Is.False);
                Assert.That(Find<TextBox>(form, "tbTags").Text, Is.EqualTo("cat dog"));
                // Minutes were not set in SetUp, so this is the default value that SettingsTests
                // also expects.
                Assert.That(Find<NumericUpDown>(form, "nudMinutes").Value, Is.EqualTo(30));
                Assert.That(Find<PictureBox>(form, "pbLogo").Image, Is.Not.Null);
            }
        }

        [Test]
        public void SaveWritesTheSettingsAndReportsWhatChanged()
        {
            var settings = new Settings();
            using (var form = new SettingsForm(settings))
            {
                // Both orientation and category change here, so both flags are expected to be set.
                // A change to minutes alone has no flag checked.
                var result = Run(form, () =>
                {
                    Find<ComboBox>(form, "cbOrientation").SelectedItem = Wallpaper.Style.Centered;
                    Find<RadioButton>(form, "rbMusic").Checked = true;
                    Find<NumericUpDown>(form, "nudMinutes").Value = 7;
                }, "btnSave");

                Assert.That(result, Is.EqualTo(DialogResult.OK));
                Assert.That(form.OrientationModified, Is.True);
                Assert.That(form.SearchCriteriaModified, Is.True);
            }
            // A new Settings reads the file again, which shows Save reached disk. The check on the
            // passed-in instance shows it was updated as well.
            var stored = new Settings();
            Assert.That(stored.Orientation, Is.EqualTo(Wallpaper.Style.Centered));
            Assert.That(stored.Category, Is.EqualTo("music"));
            Assert.That(stored.AutoChangeMinutes, Is.EqualTo(7));
            Assert.That(settings.Category, Is.EqualTo("music"));
        }

        [Test]
        public void ChangedTagsAreANewSearchButSurroundingSpacesAreNot()
        {
            using (var form = new SettingsForm(new Settings()))
            {
                // The text differs from the stored "cat dog" only by surrounding spaces, so no new
                // search is reported. The plain "cat" below does count as one and is saved.
                Run(form, () => Find<TextBox>(form, "tbTags").Text = "  cat dog ", "btnSave");

                Assert.That(form.SearchCriteriaModified, Is.False);
                Assert.That(form.OrientationModified, Is.False);
            }
            using (var form = new SettingsForm(new Settings()))
            {
                Run(form, () => Find<TextBox>(form, "tbTags").Text = "cat", "btnSave");

                Assert.That(form.SearchCriteriaModified, Is.True);
                Assert.That(new Settings().Tags, Is.EqualTo("cat"));
            }
        }

        [Test]
        public void CancelChangesNothing()
        {
            var settings = new Settings();
            using (var form = new SettingsForm(settings))
            {
                // Music is selected but the dialog is cancelled, so "animals" is expected to stay
                // in both the instance and the file.
                var result = Run(form, () => Find<RadioButton>(form, "rbMusic").Checked = true, "btnCancel");

                Assert.That(result, Is.EqualTo(DialogResult.Cancel));
                Assert.That(form.SearchCriteriaModified, Is.False);
            }
            Assert.That(settings.Category, Is.EqualTo("animals"));
            Assert.That(new Settings().Category, Is.EqualTo("animals"));
        }
    }
}
