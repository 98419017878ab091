namespace Pixabay_Wallpaper
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.ckbAutoChange = new System.Windows.Forms.CheckBox();
            this.ckbNotify = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTags = new System.Windows.Forms.TextBox();
            this.gbCategory = new System.Windows.Forms.GroupBox();
            this.rbComputer = new System.Windows.Forms.RadioButton();
            this.rbMusic = new System.Windows.Forms.RadioButton();
            this.rbFeelings = new System.Windows.Forms.RadioButton();
            this.rbFood = new System.Windows.Forms.RadioButton();
            this.rbBusiness = new System.Windows.Forms.RadioButton();
            this.lblExample = new System.Windows.Forms.Label();
            this.rbPeople = new System.Windows.Forms.RadioButton();
            this.rbIndustry = new System.Windows.Forms.RadioButton();
            this.rbBuildings = new System.Windows.Forms.RadioButton();
            this.rbEducation = new System.Windows.Forms.RadioButton();
            this.rbAnimals = new System.Windows.Forms.RadioButton();
            this.rbTravel = new System.Windows.Forms.RadioButton();
            this.rbScience = new System.Windows.Forms.RadioButton();
            this.rbPlaces = new System.Windows.Forms.RadioButton();
            this.rbTransportation = new System.Windows.Forms.RadioButton();
            this.rbBackgrounds = new System.Windows.Forms.RadioButton();
            this.rbHealth = new System.Windows.Forms.RadioButton();
            this.rbSports = new System.Windows.Forms.RadioButton();
            this.rbNature = new System.Windows.Forms.RadioButton();
            this.rbReligion = new System.Windows.Forms.RadioButton();
            this.rbFashion = new System.Windows.Forms.RadioButton();
            this.rbALL = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbOrientation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            this.gbCategory.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // nudMinutes
            // 
            this.nudMinutes.Location = new System.Drawing.Point(149, 45);
            this.nudMinutes.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.Size = new System.Drawing.Size(45, 20);
            this.nudMinutes.TabIndex = 3;
            this.nudMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinutes.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // ckbAutoChange
            // 
            this.ckbAutoChange.AutoSize = true;
            this.ckbAutoChange.Checked = true;
            this.ckbAutoChange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoChange.Location = new System.Drawing.Point(9, 46);
            this.ckbAutoChange.Name = "ckbAutoChange";
            this.ckbAutoChange.Size = new System.Drawing.Size(233, 17);
            this.ckbAutoChange.TabIndex = 2;
            this.ckbAutoChange.Text = "Change wallpaper every                   minutes";
            this.ckbAutoChange.UseVisualStyleBackColor = true;
            // 
            // ckbNotify
            // 
            this.ckbNotify.AutoSize = true;
            this.ckbNotify.Checked = true;
            this.ckbNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbNotify.Location = new System.Drawing.Point(9, 71);
            this.ckbNotify.Name = "ckbNotify";
            this.ckbNotify.Size = new System.Drawing.Size(228, 17);
            this.ckbNotify.TabIndex = 4;
            this.ckbNotify.Text = "Show notification when wallpaper changes";
            this.ckbNotify.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tags:";
            // 
            // tbTags
            // 
            this.tbTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTags.Location = new System.Drawing.Point(46, 21);
            this.tbTags.MaxLength = 100;
            this.tbTags.Name = "tbTags";
            this.tbTags.Size = new System.Drawing.Size(230, 20);
            this.tbTags.TabIndex = 1;
            this.tbTags.TextChanged += new System.EventHandler(this.tbTags_TextChanged);
            // 
            // gbCategory
            // 
            this.gbCategory.Controls.Add(this.rbComputer);
            this.gbCategory.Controls.Add(this.rbMusic);
            this.gbCategory.Controls.Add(this.rbFeelings);
            this.gbCategory.Controls.Add(this.rbFood);
            this.gbCategory.Controls.Add(this.rbBusiness);
            this.gbCategory.Controls.Add(this.lblExample);
            this.gbCategory.Controls.Add(this.tbTags);
            this.gbCategory.Controls.Add(this.rbPeople);
            this.gbCategory.Controls.Add(this.label1);
            this.gbCategory.Controls.Add(this.rbIndustry);
            this.gbCategory.Controls.Add(this.rbBuildings);
            this.gbCategory.Controls.Add(this.rbEducation);
            this.gbCategory.Controls.Add(this.rbAnimals);
            this.gbCategory.Controls.Add(this.rbTravel);
            this.gbCategory.Controls.Add(this.rbScience);
            this.gbCategory.Controls.Add(this.rbPlaces);
            this.gbCategory.Controls.Add(this.rbTransportation);
            this.gbCategory.Controls.Add(this.rbBackgrounds);
            this.gbCategory.Controls.Add(this.rbHealth);
            this.gbCategory.Controls.Add(this.rbSports);
            this.gbCategory.Controls.Add(this.rbNature);
            this.gbCategory.Controls.Add(this.rbReligion);
            this.gbCategory.Controls.Add(this.rbFashion);
            this.gbCategory.Controls.Add(this.rbALL);
            this.gbCategory.Location = new System.Drawing.Point(6, 106);
            this.gbCategory.Name = "gbCategory";
            this.gbCategory.Size = new System.Drawing.Size(282, 213);
            this.gbCategory.TabIndex = 1;
            this.gbCategory.TabStop = false;
            this.gbCategory.Text = "Wallpaper category and search criteria";
            // 
            // rbComputer
            // 
            this.rbComputer.AutoSize = true;
            this.rbComputer.Location = new System.Drawing.Point(179, 52);
            this.rbComputer.Name = "rbComputer";
            this.rbComputer.Size = new System.Drawing.Size(70, 17);
            this.rbComputer.TabIndex = 17;
            this.rbComputer.Tag = "computer";
            this.rbComputer.Text = "Computer";
            this.rbComputer.UseVisualStyleBackColor = true;
            // 
            // rbMusic
            // 
            this.rbMusic.AutoSize = true;
            this.rbMusic.Location = new System.Drawing.Point(179, 189);
            this.rbMusic.Name = "rbMusic";
            this.rbMusic.Size = new System.Drawing.Size(53, 17);
            this.rbMusic.TabIndex = 23;
            this.rbMusic.Tag = "music";
            this.rbMusic.Text = "Music";
            this.rbMusic.UseVisualStyleBackColor = true;
            // 
            // rbFeelings
            // 
            this.rbFeelings.AutoSize = true;
            this.rbFeelings.Location = new System.Drawing.Point(103, 53);
            this.rbFeelings.Name = "rbFeelings";
            this.rbFeelings.Size = new System.Drawing.Size(64, 17);
            this.rbFeelings.TabIndex = 10;
            this.rbFeelings.Tag = "feelings";
            this.rbFeelings.Text = "Feelings";
            this.rbFeelings.UseVisualStyleBackColor = true;
            // 
            // rbFood
            // 
            this.rbFood.AutoSize = true;
            this.rbFood.Location = new System.Drawing.Point(103, 190);
            this.rbFood.Name = "rbFood";
            this.rbFood.Size = new System.Drawing.Size(49, 17);
            this.rbFood.TabIndex = 16;
            this.rbFood.Tag = "food";
            this.rbFood.Text = "Food";
            this.rbFood.UseVisualStyleBackColor = true;
            // 
            // rbBusiness
            // 
            this.rbBusiness.AutoSize = true;
            this.rbBusiness.Location = new System.Drawing.Point(179, 166);
            this.rbBusiness.Name = "rbBusiness";
            this.rbBusiness.Size = new System.Drawing.Size(67, 17);
            this.rbBusiness.TabIndex = 22;
            this.rbBusiness.Tag = "business";
            this.rbBusiness.Text = "Business";
            this.rbBusiness.UseVisualStyleBackColor = true;
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.BackColor = System.Drawing.SystemColors.Window;
            this.lblExample.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblExample.ForeColor = System.Drawing.Color.Gray;
            this.lblExample.Location = new System.Drawing.Point(50, 24);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(207, 13);
            this.lblExample.TabIndex = 2;
            this.lblExample.Text = "Example: sunset mountains sea landscape";
            this.lblExample.Click += new System.EventHandler(this.lblExample_Click);
            // 
            // rbPeople
            // 
            this.rbPeople.AutoSize = true;
            this.rbPeople.Location = new System.Drawing.Point(9, 190);
            this.rbPeople.Name = "rbPeople";
            this.rbPeople.Size = new System.Drawing.Size(58, 17);
            this.rbPeople.TabIndex = 9;
            this.rbPeople.Tag = "people";
            this.rbPeople.Text = "People";
            this.rbPeople.UseVisualStyleBackColor = true;
            // 
            // rbIndustry
            // 
            this.rbIndustry.AutoSize = true;
            this.rbIndustry.Location = new System.Drawing.Point(103, 167);
            this.rbIndustry.Name = "rbIndustry";
            this.rbIndustry.Size = new System.Drawing.Size(62, 17);
            this.rbIndustry.TabIndex = 15;
            this.rbIndustry.Tag = "industry";
            this.rbIndustry.Text = "Industry";
            this.rbIndustry.UseVisualStyleBackColor = true;
            // 
            // rbBuildings
            // 
            this.rbBuildings.AutoSize = true;
            this.rbBuildings.Location = new System.Drawing.Point(179, 143);
            this.rbBuildings.Name = "rbBuildings";
            this.rbBuildings.Size = new System.Drawing.Size(67, 17);
            this.rbBuildings.TabIndex = 21;
            this.rbBuildings.Tag = "buildings";
            this.rbBuildings.Text = "Buildings";
            this.rbBuildings.UseVisualStyleBackColor = true;
            // 
            // rbEducation
            // 
            this.rbEducation.AutoSize = true;
            this.rbEducation.Location = new System.Drawing.Point(9, 167);
            this.rbEducation.Name = "rbEducation";
            this.rbEducation.Size = new System.Drawing.Size(73, 17);
            this.rbEducation.TabIndex = 8;
            this.rbEducation.Tag = "education";
            this.rbEducation.Text = "Education";
            this.rbEducation.UseVisualStyleBackColor = true;
            // 
            // rbAnimals
            // 
            this.rbAnimals.AutoSize = true;
            this.rbAnimals.Location = new System.Drawing.Point(103, 144);
            this.rbAnimals.Name = "rbAnimals";
            this.rbAnimals.Size = new System.Drawing.Size(61, 17);
            this.rbAnimals.TabIndex = 14;
            this.rbAnimals.Tag = "animals";
            this.rbAnimals.Text = "Animals";
            this.rbAnimals.UseVisualStyleBackColor = true;
            // 
            // rbTravel
            // 
            this.rbTravel.AutoSize = true;
            this.rbTravel.Location = new System.Drawing.Point(179, 120);
            this.rbTravel.Name = "rbTravel";
            this.rbTravel.Size = new System.Drawing.Size(55, 17);
            this.rbTravel.TabIndex = 20;
            this.rbTravel.Tag = "travel";
            this.rbTravel.Text = "Travel";
            this.rbTravel.UseVisualStyleBackColor = true;
            // 
            // rbScience
            // 
            this.rbScience.AutoSize = true;
            this.rbScience.Location = new System.Drawing.Point(9, 144);
            this.rbScience.Name = "rbScience";
            this.rbScience.Size = new System.Drawing.Size(64, 17);
            this.rbScience.TabIndex = 7;
            this.rbScience.Tag = "science";
            this.rbScience.Text = "Science";
            this.rbScience.UseVisualStyleBackColor = true;
            // 
            // rbPlaces
            // 
            this.rbPlaces.AutoSize = true;
            this.rbPlaces.Location = new System.Drawing.Point(103, 121);
            this.rbPlaces.Name = "rbPlaces";
            this.rbPlaces.Size = new System.Drawing.Size(57, 17);
            this.rbPlaces.TabIndex = 13;
            this.rbPlaces.Tag = "places";
            this.rbPlaces.Text = "Places";
            this.rbPlaces.UseVisualStyleBackColor = true;
            // 
            // rbTransportation
            // 
            this.rbTransportation.AutoSize = true;
            this.rbTransportation.Location = new System.Drawing.Point(179, 97);
            this.rbTransportation.Name = "rbTransportation";
            this.rbTransportation.Size = new System.Drawing.Size(93, 17);
            this.rbTransportation.TabIndex = 19;
            this.rbTransportation.Tag = "transportation";
            this.rbTransportation.Text = "Transportation";
            this.rbTransportation.UseVisualStyleBackColor = true;
            // 
            // rbBackgrounds
            // 
            this.rbBackgrounds.AutoSize = true;
            this.rbBackgrounds.Location = new System.Drawing.Point(9, 121);
            this.rbBackgrounds.Name = "rbBackgrounds";
            this.rbBackgrounds.Size = new System.Drawing.Size(88, 17);
            this.rbBackgrounds.TabIndex = 6;
            this.rbBackgrounds.Tag = "backgrounds";
            this.rbBackgrounds.Text = "Backgrounds";
            this.rbBackgrounds.UseVisualStyleBackColor = true;
            // 
            // rbHealth
            // 
            this.rbHealth.AutoSize = true;
            this.rbHealth.Location = new System.Drawing.Point(103, 98);
            this.rbHealth.Name = "rbHealth";
            this.rbHealth.Size = new System.Drawing.Size(56, 17);
            this.rbHealth.TabIndex = 12;
            this.rbHealth.Tag = "health";
            this.rbHealth.Text = "Health";
            this.rbHealth.UseVisualStyleBackColor = true;
            // 
            // rbSports
            // 
            this.rbSports.AutoSize = true;
            this.rbSports.Location = new System.Drawing.Point(179, 74);
            this.rbSports.Name = "rbSports";
            this.rbSports.Size = new System.Drawing.Size(55, 17);
            this.rbSports.TabIndex = 18;
            this.rbSports.Tag = "sports";
            this.rbSports.Text = "Sports";
            this.rbSports.UseVisualStyleBackColor = true;
            // 
            // rbNature
            // 
            this.rbNature.AutoSize = true;
            this.rbNature.Location = new System.Drawing.Point(9, 98);
            this.rbNature.Name = "rbNature";
            this.rbNature.Size = new System.Drawing.Size(57, 17);
            this.rbNature.TabIndex = 5;
            this.rbNature.Tag = "nature";
            this.rbNature.Text = "Nature";
            this.rbNature.UseVisualStyleBackColor = true;
            // 
            // rbReligion
            // 
            this.rbReligion.AutoSize = true;
            this.rbReligion.Location = new System.Drawing.Point(103, 75);
            this.rbReligion.Name = "rbReligion";
            this.rbReligion.Size = new System.Drawing.Size(63, 17);
            this.rbReligion.TabIndex = 11;
            this.rbReligion.Tag = "religion";
            this.rbReligion.Text = "Religion";
            this.rbReligion.UseVisualStyleBackColor = true;
            // 
            // rbFashion
            // 
            this.rbFashion.AutoSize = true;
            this.rbFashion.Location = new System.Drawing.Point(9, 75);
            this.rbFashion.Name = "rbFashion";
            this.rbFashion.Size = new System.Drawing.Size(62, 17);
            this.rbFashion.TabIndex = 4;
            this.rbFashion.Tag = "fashion";
            this.rbFashion.Text = "Fashion";
            this.rbFashion.UseVisualStyleBackColor = true;
            // 
            // rbALL
            // 
            this.rbALL.AutoSize = true;
            this.rbALL.Checked = true;
            this.rbALL.Location = new System.Drawing.Point(9, 52);
            this.rbALL.Name = "rbALL";
            this.rbALL.Size = new System.Drawing.Size(88, 17);
            this.rbALL.TabIndex = 3;
            this.rbALL.TabStop = true;
            this.rbALL.Tag = "";
            this.rbALL.Text = "All categories";
            this.rbALL.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbOrientation);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ckbNotify);
            this.groupBox2.Controls.Add(this.nudMinutes);
            this.groupBox2.Controls.Add(this.ckbAutoChange);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 94);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display Settings";
            // 
            // cbOrientation
            // 
            this.cbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrientation.FormattingEnabled = true;
            this.cbOrientation.Location = new System.Drawing.Point(73, 19);
            this.cbOrientation.Name = "cbOrientation";
            this.cbOrientation.Size = new System.Drawing.Size(121, 21);
            this.cbOrientation.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Orientation:";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(131, 332);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(212, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 325);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // pbLogo
            // 
            this.pbLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLogo.Image = global::Pixabay_Wallpaper.Properties.Resources.pixabay_logo;
            this.pbLogo.Location = new System.Drawing.Point(4, 332);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(120, 23);
            this.pbLogo.TabIndex = 5;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 361);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbCategory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wallpaper Settings";
            this.Shown += new System.EventHandler(this.SettingsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            this.gbCategory.ResumeLayout(false);
            this.gbCategory.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudMinutes;
        private System.Windows.Forms.CheckBox ckbAutoChange;
        private System.Windows.Forms.CheckBox ckbNotify;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTags;
        private System.Windows.Forms.GroupBox gbCategory;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbOrientation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.RadioButton rbComputer;
        private System.Windows.Forms.RadioButton rbMusic;
        private System.Windows.Forms.RadioButton rbFeelings;
        private System.Windows.Forms.RadioButton rbFood;
        private System.Windows.Forms.RadioButton rbBusiness;
        private System.Windows.Forms.RadioButton rbPeople;
        private System.Windows.Forms.RadioButton rbIndustry;
        private System.Windows.Forms.RadioButton rbBuildings;
        private System.Windows.Forms.RadioButton rbEducation;
        private System.Windows.Forms.RadioButton rbAnimals;
        private System.Windows.Forms.RadioButton rbTravel;
        private System.Windows.Forms.RadioButton rbScience;
        private System.Windows.Forms.RadioButton rbPlaces;
        private System.Windows.Forms.RadioButton rbTransportation;
        private System.Windows.Forms.RadioButton rbBackgrounds;
        private System.Windows.Forms.RadioButton rbHealth;
        private System.Windows.Forms.RadioButton rbSports;
        private System.Windows.Forms.RadioButton rbNature;
        private System.Windows.Forms.RadioButton rbReligion;
        private System.Windows.Forms.RadioButton rbFashion;
        private System.Windows.Forms.RadioButton rbALL;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pbLogo;
    }
}
