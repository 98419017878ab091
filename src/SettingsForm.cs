/*
 * Provides a modal dialog that edits the wallpaper settings object handed to its constructor. The
 * constructor fills the orientation list from Wallpaper.Style and copies the stored values into
 * the controls. The Save click writes them back and persists them. The caller reads
 * SearchCriteriaModified and OrientationModified afterwards to see which stored values changed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Pixabay_Wallpaper
{
    public partial class SettingsForm : Form
    {
        private Settings _settings;
        /// <summary>
        /// Once set to true, these flags stay true for the life of this form.
        /// </summary>
        private bool _searchCriteriaModified = false;
        private bool _orientationModified = false;

        public bool SearchCriteriaModified
        {
            get { return _searchCriteriaModified; }
        }

        public bool OrientationModified
        {
            get { return _orientationModified; }
        }

        public SettingsForm(Settings CurrentSettings)
        {
            InitializeComponent();

            // The list holds Style values rather than strings, so the SelectedItem assignment
            // below matches by enum value.
            foreach (Wallpaper.Style Current in Enum.GetValues(typeof(Wallpaper.Style)))
            {
                cbOrientation.Items.Add(Current);
            }

            _settings = CurrentSettings;
            cbOrientation.SelectedItem = _settings.Orientation;
            ckbAutoChange.Checked = _settings.AutoChange;
            nudMinutes.Value = _settings.AutoChangeMinutes;
            ckbNotify.Checked = _settings.ShowNotification;
            // The stored category is matched against each radio button's Tag. An empty category
            // selects "All categories", whose Tag is empty. First throws InvalidOperationException
            // when no Tag matches.
            gbCategory.Controls.OfType<RadioButton>().First(n => (string)n.Tag == _settings.Category).Checked = true;
            tbTags.Text = _settings.Tags;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // SelectedItem is a Style, so ToString gives its name (for example "Fill"), which is
            // then compared with the stored text.
            if (cbOrientation.SelectedItem.ToString() != _settings.Element("Orientation").Value)
            {
                _orientationModified = true;
            }
            _settings.Element("Orientation").SetValue(cbOrientation.SelectedItem);
            _settings.Element("AutoChange").SetValue(ckbAutoChange.Checked);
            // The interval is kept as a Minutes attribute on the AutoChange element. The spinner
            // limits it to 1 through 1440.
            _settings.Element("AutoChange").SetAttributeValue("Minutes", (int)nudMinutes.Value);
            _settings.Element("Notify").SetValue(ckbNotify.Checked);

            // Radio buttons in one group box are mutually exclusive, so First finds the single
            // checked one.
            RadioButton SelectedCategory = gbCategory.Controls.OfType<RadioButton>().First(n => n.Checked);
            if (SelectedCategory.Tag.ToString() != _settings.Element("Category").Value)
            {
                _searchCriteriaModified = true;
            }
            _settings.Element("Category").SetValue(SelectedCategory.Tag);

            // Tags are trimmed before comparing and saving, so a change that only adds or removes
            // spaces does not count as new search criteria.
            if (tbTags.Text.Trim() != _settings.Tags)
            {
                _searchCriteriaModified = true;
            }
            _settings.Element("Tags").SetValue(tbTags.Text.Trim());

            // Save has DialogResult OK, so the dialog closes after this handler returns.
            _settings.Save();
        }

        private void tbTags_TextChanged(object sender, EventArgs e)
        {
            // The grey example label sits over the text box and acts as a placeholder, shown only
            // while the box is empty.
            lblExample.Visible = (tbTags.Text.Length == 0);
        }

        /// <summary>
        /// A click on the overlaid label would otherwise not reach the text box.
        /// </summary>
        private void lblExample_Click(object sender, EventArgs e)
        {
            tbTags.Focus();
        }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            Process.Start("https://pixabay.com");
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            Activate();
        }
    }
}
