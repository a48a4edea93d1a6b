namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    partial class ServerConfigHolder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerConfigHolder));
            this.DatabaseTypeGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.MySQLRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.MSSQLRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.OracleDBRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.MSAccessRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ServerConfigurationGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ConnStrTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.OkButton = new Siemens.Automation.UI.Controls.Button();
            this.ConnectionStringGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ConfigurationHeaderLabelResX = new Siemens.Automation.UI.Controls.Label();
            this.DatabaseTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnStrTextBox)).BeginInit();
            this.ConnectionStringGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DatabaseTypeGroupBox
            // 
            this.DatabaseTypeGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.DatabaseTypeGroupBox.Controls.Add(this.MySQLRadioButton);
            this.DatabaseTypeGroupBox.Controls.Add(this.MSSQLRadioButton);
            this.DatabaseTypeGroupBox.Controls.Add(this.OracleDBRadioButton);
            this.DatabaseTypeGroupBox.Controls.Add(this.MSAccessRadioButton);
            this.DatabaseTypeGroupBox.ForeColor = System.Drawing.Color.Black;
            this.DatabaseTypeGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Standard;
            this.DatabaseTypeGroupBox.Location = new System.Drawing.Point(12, 119);
            this.DatabaseTypeGroupBox.Name = "DatabaseTypeGroupBox";
            this.DatabaseTypeGroupBox.Size = new System.Drawing.Size(936, 150);
            this.DatabaseTypeGroupBox.TabIndex = 24;
            this.DatabaseTypeGroupBox.TabStop = false;
            this.DatabaseTypeGroupBox.Text = "DB_OLEDBConsumersResX";
            // 
            // MySQLRadioButton
            // 
            this.MySQLRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 661, 21);
            this.MySQLRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MySQLRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.MySQLRadioButton.Location = new System.Drawing.Point(282, 114);
            this.MySQLRadioButton.Name = "MySQLRadioButton";
            this.MySQLRadioButton.Size = new System.Drawing.Size(642, 21);
            this.MySQLRadioButton.TabIndex = 4;
            this.MySQLRadioButton.Text = "MySQL ODBC";
            this.MySQLRadioButton.UseVisualStyleBackColor = true;
            // 
            // MSSQLRadioButton
            // 
            this.MSSQLRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 661, 21);
            this.MSSQLRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MSSQLRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.MSSQLRadioButton.Location = new System.Drawing.Point(282, 66);
            this.MSSQLRadioButton.MinimumSize = new System.Drawing.Size(137, 18);
            this.MSSQLRadioButton.Name = "MSSQLRadioButton";
            this.MSSQLRadioButton.Size = new System.Drawing.Size(642, 21);
            this.MSSQLRadioButton.TabIndex = 2;
            this.MSSQLRadioButton.Text = "DB_MicrosoftSQLServerResX";
            this.MSSQLRadioButton.UseVisualStyleBackColor = true;
            // 
            // OracleDBRadioButton
            // 
            this.OracleDBRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 661, 21);
            this.OracleDBRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OracleDBRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.OracleDBRadioButton.Location = new System.Drawing.Point(282, 90);
            this.OracleDBRadioButton.MinimumSize = new System.Drawing.Size(117, 18);
            this.OracleDBRadioButton.Name = "OracleDBRadioButton";
            this.OracleDBRadioButton.Size = new System.Drawing.Size(642, 21);
            this.OracleDBRadioButton.TabIndex = 3;
            this.OracleDBRadioButton.Text = "DB_OracleDatabaseResX";
            this.OracleDBRadioButton.UseVisualStyleBackColor = true;
            // 
            // MSAccessRadioButton
            // 
            this.MSAccessRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 661, 21);
            this.MSAccessRadioButton.Checked = true;
            this.MSAccessRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MSAccessRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.MSAccessRadioButton.Location = new System.Drawing.Point(282, 42);
            this.MSAccessRadioButton.Name = "MSAccessRadioButton";
            this.MSAccessRadioButton.Size = new System.Drawing.Size(642, 21);
            this.MSAccessRadioButton.TabIndex = 1;
            this.MSAccessRadioButton.TabStop = true;
            this.MSAccessRadioButton.Text = "DB_MicrosoftAccessResX";
            this.MSAccessRadioButton.UseVisualStyleBackColor = true;
            // 
            // ServerConfigurationGroupBox
            // 
            this.ServerConfigurationGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ServerConfigurationGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Standard;
            this.ServerConfigurationGroupBox.Location = new System.Drawing.Point(12, 281);
            this.ServerConfigurationGroupBox.Name = "ServerConfigurationGroupBox";
            this.ServerConfigurationGroupBox.Size = new System.Drawing.Size(936, 308);
            this.ServerConfigurationGroupBox.TabIndex = 26;
            this.ServerConfigurationGroupBox.TabStop = false;
            this.ServerConfigurationGroupBox.Text = "DB_MicrosoftAccessResX";
            // 
            // ConnStrTextBox
            // 
            this.ConnStrTextBox.BackColor = System.Drawing.Color.White;
            this.ConnStrTextBox.Location = new System.Drawing.Point(12, 42);
            this.ConnStrTextBox.MaxLength = 750;
            this.ConnStrTextBox.Name = "ConnStrTextBox";
            this.ConnStrTextBox.ShouldValidateValue = true;
            this.ConnStrTextBox.Size = new System.Drawing.Size(912, 18);
            this.ConnStrTextBox.TabIndex = 0;
            this.ConnStrTextBox.Text = "";
            // 
            // OkButton
            // 
            this.OkButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.IconDisabled")));
            this.OkButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.IconDown")));
            this.OkButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.IconNormal")));
            this.OkButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.IconOver")));
            this.OkButton.Location = new System.Drawing.Point(341, 405);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 20);
            this.OkButton.TabIndex = 23;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = false;
            // 
            // ConnectionStringGroupBox
            // 
            this.ConnectionStringGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ConnectionStringGroupBox.Controls.Add(this.ConnStrTextBox);
            this.ConnectionStringGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Standard;
            this.ConnectionStringGroupBox.Location = new System.Drawing.Point(12, 35);
            this.ConnectionStringGroupBox.Name = "ConnectionStringGroupBox";
            this.ConnectionStringGroupBox.Size = new System.Drawing.Size(936, 72);
            this.ConnectionStringGroupBox.TabIndex = 27;
            this.ConnectionStringGroupBox.TabStop = false;
            this.ConnectionStringGroupBox.Text = "COM_ConnectionStringResX";
            // 
            // ConfigurationHeaderLabelResX
            // 
            this.ConfigurationHeaderLabelResX.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ConfigurationHeaderLabelResX.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.ConfigurationHeaderLabelResX.Location = new System.Drawing.Point(12, 12);
            this.ConfigurationHeaderLabelResX.Name = "ConfigurationHeaderLabelResX";
            this.ConfigurationHeaderLabelResX.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.ConfigurationHeaderLabelResX.Size = new System.Drawing.Size(912, 18);
            this.ConfigurationHeaderLabelResX.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ConfigurationHeaderLabelResX.TabIndex = 28;
            this.ConfigurationHeaderLabelResX.Text = "DB_ProviderConfigResX";
            // 
            // ServerConfigHolder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.Controls.Add(this.ConfigurationHeaderLabelResX);
            this.Controls.Add(this.DatabaseTypeGroupBox);
            this.Controls.Add(this.ServerConfigurationGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ConnectionStringGroupBox);
            this.Name = "ServerConfigHolder";
            this.Size = new System.Drawing.Size(959, 601);
            this.DatabaseTypeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConnStrTextBox)).EndInit();
            this.ConnectionStringGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Siemens.Automation.UI.Controls.GroupBox DatabaseTypeGroupBox;
        private Siemens.Automation.UI.Controls.RadioButton MySQLRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton MSSQLRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton OracleDBRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton MSAccessRadioButton;
        private Siemens.Automation.UI.Controls.GroupBox ServerConfigurationGroupBox;
        private Siemens.Automation.UI.Controls.TextBox ConnStrTextBox;
        private Siemens.Automation.UI.Controls.Button OkButton;
        private Siemens.Automation.UI.Controls.GroupBox ConnectionStringGroupBox;
        private Siemens.Automation.UI.Controls.Label ConfigurationHeaderLabelResX;
    }
}
