/*
 * Loads five check-trigger flags and a logging level from the settings service, shows them as
 * check boxes and a combo box, and writes each user change straight back. The constructor reads
 * each key only if it exists, otherwise keeping the default false or 0. It sets the controls while
 * m_InitializeActive is true, so the change handlers ignore those programmatic updates. After
 * construction, each handler flips or replaces its cached field and saves it under the matching
 * key; the logging handler also shows the description for the chosen level.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Automation.CommonServices.SettingsService;

namespace Siemens.Welrator.Lang.Consistency.Settings
{
    public class GeneralSettingsControl : UserControl
    {
        /// <summary>
        /// Cached copies of the stored flags; each handler inverts its field, relying on the field
        /// and the check box having been set equal at construction.
        /// </summary>
        private bool m_CheckOnCompile;
        private bool m_CheckOnFlush;
        private bool m_CheckOnMake;
        private bool m_CheckOnMigrate;
        private bool m_CheckOnUpgrade;

        /// <summary>
        /// Used both as the combo box selection and as the index into m_loggingLevelDescriptions,
        /// so it must lie in 0 to 2.
        /// </summary>
        private int m_LoggingLevel;

        private readonly string[] m_loggingLevelDescriptions;

        /// <summary>
        /// True only while the constructor pushes stored values into the controls; a readonly field
        /// may be assigned inside a constructor, so it is set and cleared there and stays false
        /// afterwards.
        /// </summary>
        private readonly bool m_InitializeActive;

        private readonly ISettingsService m_SettingsService;

        private IContainer components;
        private CheckBox CB_CheckOnUpgrade;
        private CheckBox CB_CheckOnMigrate;
        private CheckBox CB_CheckOnMake;
        private CheckBox CB_CheckOnFlush;
        private CheckBox CB_CheckOnCompile;
        private Label label1;
        private Label label2;
        private ComboBox cbox_loggingLevel;
        private RichTextBox rtb_loggingLevel_desc;

        public GeneralSettingsControl(ISettingsService settingsService)
        {
            InitializeComponent();

            this.m_SettingsService = settingsService;

            if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnCompile"))
            {
                this.m_CheckOnCompile = this.m_SettingsService.GetValue<bool>(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnCompile");
            }
            if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnFlush"))
            {
                this.m_CheckOnFlush = this.m_SettingsService.GetValue<bool>(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnFlush");
            }
            if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMake"))
            {
                this.m_CheckOnMake = this.m_SettingsService.GetValue<bool>(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMake");
            }
            if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMigrate"))
            {
                this.m_CheckOnMigrate = this.m_SettingsService.GetValue<bool>(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMigrate");
            }
            if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnUpgrade"))
            {
                this.m_CheckOnUpgrade = this.m_SettingsService.GetValue<bool>(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnUpgrade");
            }

            if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/LoggingLevel"))
            {
                this.m_LoggingLevel = this.m_SettingsService.GetValue<int>(@"Welrator/Lang/Consistency/LoggingLevel");
            }

            // Setting Checked or SelectedIndex can raise the change events synchronously, so the
            // guard has to be on before these assignments.
            this.m_InitializeActive = true;
            this.CB_CheckOnCompile.Checked = this.m_CheckOnCompile;
            this.CB_CheckOnFlush.Checked = this.m_CheckOnFlush;
            this.CB_CheckOnMake.Checked = this.m_CheckOnMake;
            this.CB_CheckOnMigrate.Checked = this.m_CheckOnMigrate;
            this.CB_CheckOnUpgrade.Checked = this.m_CheckOnUpgrade;
            // The combo box items are added in InitializeComponent, so this selection works only
            // because that call ran first.
            this.cbox_loggingLevel.SelectedIndex = this.m_LoggingLevel;

            // Order matches the combo box items: 0 shows all messages, 1 errors and warnings, 2
            // errors only.
            this.m_loggingLevelDescriptions = new string[3];
            this.m_loggingLevelDescriptions[0] = "All relevant logged messages are shown. This includes success messages for checked objects and information messages.";
            this.m_loggingLevelDescriptions[1] = "Only errors and warnings are shown. Success messages or additional information messages are hidden.";
            this.m_loggingLevelDescriptions[2] = "Only errors are shown. Warnings, success messages or additional information messages are hidden.";
            // The description is filled here because the logging handler returns early while the
            // guard is on.
            this.rtb_loggingLevel_desc.Text = this.m_loggingLevelDescriptions[this.m_LoggingLevel];
            this.m_InitializeActive = false;
        }

        private void CB_CheckOnCompile_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_InitializeActive)
            {
                return;
            }

            // Flips the cached value rather than reading the check box, then saves it; with a
            // stored value of true, one click sets the field to false and writes false.
            this.m_CheckOnCompile = !this.m_CheckOnCompile;
            this.m_SettingsService.SetValue<bool>(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnCompile", this.m_CheckOnCompile);
        }

        private void CB_CheckOnFlush_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_InitializeActive)
            {
                return;
            }

            this.m_CheckOnFlush = !this.m_CheckOnFlush;
            this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnFlush", this.m_CheckOnFlush);
        }

        private void CB_CheckOnMake_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_InitializeActive)
            {
                return;
            }

            this.m_CheckOnMake = !this.m_CheckOnMake;
            this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMake", this.m_CheckOnMake);
        }

        private void CB_CheckOnMigrate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_InitializeActive)
            {
                return;
            }

            this.m_CheckOnMigrate = !this.m_CheckOnMigrate;
            this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMigrate", this.m_CheckOnMigrate);
        }

        private void CB_CheckOnUpgrade_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_InitializeActive)
            {
                return;
            }

            this.m_CheckOnUpgrade = !this.m_CheckOnUpgrade;
            this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnUpgrade", this.m_CheckOnUpgrade);
        }

        /// <summary>
        /// Reads the new index, shows its description and saves the index; the index must be one of
        /// the three descriptions.
        /// </summary>
        private void cbox_loggingLevel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_InitializeActive)
            {
                return;
            }

            m_LoggingLevel = cbox_loggingLevel.SelectedIndex;

            this.rtb_loggingLevel_desc.Text = m_loggingLevelDescriptions[m_LoggingLevel];

            m_SettingsService.SetValue(@"Welrator/Lang/Consistency/LoggingLevel", m_LoggingLevel);
        }

        /// <summary>
        /// Releases the designer components when disposing managed resources, then lets the base
        /// control dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: five check boxes in a column, then the logging combo box with three
        /// fixed items and a disabled description box below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.CB_CheckOnUpgrade = new CheckBox();
            this.CB_CheckOnMigrate = new CheckBox();
            this.CB_CheckOnMake = new CheckBox();
            this.CB_CheckOnFlush = new CheckBox();
            this.CB_CheckOnCompile = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cbox_loggingLevel = new ComboBox();
            this.rtb_loggingLevel_desc = new RichTextBox();
            this.SuspendLayout();
            // 
            // CB_CheckOnUpgrade
            // 
            this.CB_CheckOnUpgrade.AutoSize = true;
            this.CB_CheckOnUpgrade.Location = new System.Drawing.Point(24, 229);
            this.CB_CheckOnUpgrade.Name = "CB_CheckOnUpgrade";
            this.CB_CheckOnUpgrade.Size = new System.Drawing.Size(118, 17);
            this.CB_CheckOnUpgrade.TabIndex = 9;
            this.CB_CheckOnUpgrade.Text = "Check On Upgrade";
            this.CB_CheckOnUpgrade.UseVisualStyleBackColor = true;
            this.CB_CheckOnUpgrade.CheckedChanged += new System.EventHandler(this.CB_CheckOnUpgrade_CheckedChanged);
            // 
            // CB_CheckOnMigrate
            // 
            this.CB_CheckOnMigrate.AutoSize = true;
            this.CB_CheckOnMigrate.Location = new System.Drawing.Point(24, 192);
            this.CB_CheckOnMigrate.Name = "CB_CheckOnMigrate";
            this.CB_CheckOnMigrate.Size = new System.Drawing.Size(112, 17);
            this.CB_CheckOnMigrate.TabIndex = 8;
            this.CB_CheckOnMigrate.Text = "Check On Migrate";
            this.CB_CheckOnMigrate.UseVisualStyleBackColor = true;
            this.CB_CheckOnMigrate.CheckedChanged += new System.EventHandler(this.CB_CheckOnMigrate_CheckedChanged);
            // 
            // CB_CheckOnMake
            // 
            this.CB_CheckOnMake.AutoSize = true;
            this.CB_CheckOnMake.Location = new System.Drawing.Point(24, 153);
            this.CB_CheckOnMake.Name = "CB_CheckOnMake";
            this.CB_CheckOnMake.Size = new System.Drawing.Size(104, 17);
            this.CB_CheckOnMake.TabIndex = 7;
            this.CB_CheckOnMake.Text = "Check On Make";
            this.CB_CheckOnMake.UseVisualStyleBackColor = true;
            this.CB_CheckOnMake.CheckedChanged += new System.EventHandler(this.CB_CheckOnMake_CheckedChanged);
            // 
            // CB_CheckOnFlush
            // 
            this.CB_CheckOnFlush.AutoSize = true;
            this.CB_CheckOnFlush.Location = new System.Drawing.Point(24, 115);
            this.CB_CheckOnFlush.Name = "CB_CheckOnFlush";
            this.CB_CheckOnFlush.Size = new System.Drawing.Size(102, 17);
            this.CB_CheckOnFlush.TabIndex = 6;
            this.CB_CheckOnFlush.Text = "Check On Flush";
            this.CB_CheckOnFlush.UseVisualStyleBackColor = true;
            this.CB_CheckOnFlush.CheckedChanged += new System.EventHandler(this.CB_CheckOnFlush_CheckedChanged);
            // 
            // CB_CheckOnCompile
            // 
            this.CB_CheckOnCompile.AutoSize = true;
            this.CB_CheckOnCompile.Location = new System.Drawing.Point(24, 77);
            this.CB_CheckOnCompile.Name = "CB_CheckOnCompile";
            this.CB_CheckOnCompile.Size = new System.Drawing.Size(114, 17);
            this.CB_CheckOnCompile.TabIndex = 5;
            this.CB_CheckOnCompile.Text = "Check On Compile";
            this.CB_CheckOnCompile.UseVisualStyleBackColor = true;
            this.CB_CheckOnCompile.CheckedChanged += new System.EventHandler(this.CB_CheckOnCompile_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(21, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(401, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Activate or deactivate checks triggered by Step7 Product";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(21, 305);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Logging-Level";
            // 
            // cbox_loggingLevel
            // 
            this.cbox_loggingLevel.FormattingEnabled = true;
            this.cbox_loggingLevel.Items.AddRange(new object[] {
            "Show all messages",
            "Show only errors and warnings",
            "Show only errors"});
            this.cbox_loggingLevel.Location = new System.Drawing.Point(24, 341);
            this.cbox_loggingLevel.Name = "cbox_loggingLevel";
            this.cbox_loggingLevel.Size = new System.Drawing.Size(211, 21);
            this.cbox_loggingLevel.TabIndex = 12;
            this.cbox_loggingLevel.SelectedIndexChanged += new System.EventHandler(this.cbox_loggingLevel_SelectedIndexChanged);
            // 
            // rtb_loggingLevel_desc
            // 
            this.rtb_loggingLevel_desc.Enabled = false;
            this.rtb_loggingLevel_desc.Location = new System.Drawing.Point(23, 376);
            this.rtb_loggingLevel_desc.Name = "rtb_loggingLevel_desc";
            this.rtb_loggingLevel_desc.Size = new System.Drawing.Size(385, 80);
            this.rtb_loggingLevel_desc.TabIndex = 13;
            this.rtb_loggingLevel_desc.Text = "";
            // 
            // GeneralSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rtb_loggingLevel_desc);
            this.Controls.Add(this.cbox_loggingLevel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CB_CheckOnUpgrade);
            this.Controls.Add(this.CB_CheckOnMigrate);
            this.Controls.Add(this.CB_CheckOnMake);
            this.Controls.Add(this.CB_CheckOnFlush);
            this.Controls.Add(this.CB_CheckOnCompile);
            this.Name = "GeneralSettingsControl";
            this.Size = new System.Drawing.Size(430, 508);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
