/*
 * Edits the database connection settings of a core object in a user control. The fields are server
 * name, database, user name and password, plus three check boxes. When the constructor gets a core
 * object, it binds each text box to a property of that object's property container and gives each
 * check box its own adapter. It then replaces the placeholder texts with localized strings. A
 * watched database-type property sets the editor style of the database box, and the test button
 * passes the connection data to a shared connection manager. An IdbcsException from that call is
 * shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    public class ServerConfiguration : UserControl
    {
        private IContainer components;

        /// <summary>
        /// Can be null; then no binding is set up and m_ViewAdapter and m_OptionsAdap stay null,
        /// which Dispose allows for.
        /// </summary>
        private ICoreObject m_CoreObject;

        private ViewAdapter m_ViewAdapter;

        /// <summary>
        /// Adapter for the database-type property, kept so Dispose can remove the PropertyChanged
        /// handler it subscribes.
        /// </summary>
        private IPropertyAdapter m_OptionsAdap;

        private CheckBox WindowsAuthCheckBox;

        private CheckBox BlankPwdCheckBox;

        private Button TestConnButton;

        private CheckBox AllowSavePwdCheckBox;

        private GroupBox LoginGroupBox;

        private TextBox PasswordTextBox;

        private TextBox UserNameTextBox;

        private Label PasswordLabel;

        private Label UserNameLabel;

        private TextBox ServerTextBox;

        private Label DatabaseLabel;

        private Label ServerNameLabel;

        private TextBox DatabaseTextBox;

        public ServerConfiguration(ICoreObject corObj)
        {
            // Must run first, because CreateFacades sets Tags on these controls and UpdateUI sets
            // their texts.
            InitializeComponent();
            m_CoreObject = corObj;
            if (m_CoreObject != null)
            {
                CreateFacades();
            }
            // Runs whether or not a core object was given, so the labels are localized in both
            // cases.
            UpdateUI();
        }

        /// <summary>
        /// Every path returns true. When the service provider gives no IPropertyContainer, nothing
        /// is bound and the control keeps its designer values.
        /// </summary>
        private bool CreateFacades()
        {
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
            if (serviceProvider.GetService(typeof(IPropertyContainer)) is IPropertyContainer propertyContainer1)
            {
                // The Tags name the container property for each text box and are set before
                // ViewAdapter.CreateFacades is called with this control and the container.
                ServerTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.ServerName";
                DatabaseTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Database";
                UserNameTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.UserName";
                PasswordTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Password";
                m_ViewAdapter = new ViewAdapter();
                m_ViewAdapter.CreateFacades(this, propertyContainer1);
                m_OptionsAdap = propertyContainer1["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                // Later changes of the database type call UpdateDatabaseTypeEditor; the handler is
                // removed in Dispose.
                m_OptionsAdap.PropertyChanged += DatabaseOption_PropertyChanged;
                CheckBoxFacade checkBoxFacade1 = new CheckBoxFacade(WindowsAuthCheckBox);
                checkBoxFacade1.Adapter = new WindowsAuthenticationAdapter(m_CoreObject);
                CheckBoxFacade checkBoxFacade2 = new CheckBoxFacade(BlankPwdCheckBox);
                checkBoxFacade2.Adapter = new AllowBlankPwdAdapter(m_CoreObject);
                CheckBoxFacade checkBoxFacade3 = new CheckBoxFacade(AllowSavePwdCheckBox);
                checkBoxFacade3.Adapter = new EnableSavePwdAdapter(m_CoreObject);
                // Sets the editor style for the type already stored, since the handler only reacts
                // to later changes.
                UpdateDatabaseTypeEditor();
                ErrorProvider.RegisterErrorProvider(DatabaseTextBox, new ErrorProvider());
                return true;
            }
            return true;
        }

        private void UpdateUI()
        {
            ServerNameLabel.MultiLanguageText = new MultiLanguageString("DB_ServerColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            DatabaseLabel.MultiLanguageText = new MultiLanguageString("DB_DatabaseColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            WindowsAuthCheckBox.MultiLanguageText = new MultiLanguageString("DB_UseWindowsAuthResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            LoginGroupBox.MultiLanguageText = new MultiLanguageString("DB_LogonInfoDBResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            UserNameLabel.MultiLanguageText = new MultiLanguageString("DB_UserNameColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            PasswordLabel.MultiLanguageText = new MultiLanguageString("DB_PasswordColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            BlankPwdCheckBox.MultiLanguageText = new MultiLanguageString("DB_BlankPasswordResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            AllowSavePwdCheckBox.MultiLanguageText = new MultiLanguageString("DB_AllowSavingPasswordResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            TestConnButton.MultiLanguageText = new MultiLanguageString("DB_TestDottedResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        private void UpdateDatabaseTypeEditor()
        {
            // Looked up with shouldThrow false, so a core object without this attribute set leaves
            // the current editor style unchanged.
            if (m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), shouldThrow: false) is IDatabaseProviderConsumerData databaseProviderConsumerData)
            {
                // MSAccess is the type that picks a file, so it gets the multi-line
                // drop-down editor; any other value gets the plain drop-down editor.
                if ((m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData).DatabaseEnum == DatabaseOptions.MSAccess)
                {
                    DatabaseTextBox.TypeEditorStyle = TextBoxEditorStyle.MultiLineDropDownEditor;
                }
                else
                {
                    DatabaseTextBox.TypeEditorStyle = TextBoxEditorStyle.DropDownEditor;
                }
            }
        }

        private void DatabaseTextBox_DropDown(object sender, DropDownDialogEventArgs e)
        {
            // Focus moves to the box on every drop-down, before the database type is checked.
            DatabaseTextBox.Focus();
            // The file dialog opens only for MSAccess; for other types the drop-down only
            // moves focus.
            if (m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), shouldThrow: false) != null && DatabaseOptions.MSAccess == (m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData).DatabaseEnum)
            {
                PlatformOpenFileDialog platformOpenFileDialog = new PlatformOpenFileDialog();
                // The filter accepts both .mdb and .accdb files in one entry.
                platformOpenFileDialog.Filter = "MS Access files (*.mdb,*.accdb)|*.mdb;*.accdb";
                if (platformOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                    // The chosen path goes into the Database property through the container, not
                    // into the text box directly. If the dialog is cancelled or the property is
                    // missing, nothing changes.
                    if (propertyContainer != null && propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Database"] != null)
                    {
                        propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Database"].PropertyValue = platformOpenFileDialog.FileName;
                    }
                }
            }
        }

        private void DatabaseOption_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            UpdateDatabaseTypeEditor();
        }

        private void TestConnButton_Click(object sender, EventArgs e)
        {
            // A missing attribute set gives null here. The hidden-password property is still read
            // below, but no connection is attempted.
            IDatabaseProviderConsumerData databaseProviderConsumerData = m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), shouldThrow: false) as IDatabaseProviderConsumerData;
            IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
            IPropertyAdapter propertyAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.HiddenPwdConnectionString"];
            // Convert.ToString returns an empty string for a null property value.
            string hiddenPassword = Convert.ToString(propertyAdapter.PropertyValue, Thread.CurrentThread.CurrentCulture);
            if (databaseProviderConsumerData != null)
            {
                try
                {
                    // Uses the stored database type and connection string, not the text boxes
                    // directly. Only IdbcsException is caught, so any other exception leaves this
                    // handler.
                    ServerConnectionManager.SingletonInstance.ConnectServer(databaseProviderConsumerData.DatabaseEnum, databaseProviderConsumerData.ConnectionStr, hiddenPassword);
                }
                catch (IdbcsException ex)
                {
                    // Shows the exception message with the resource-based connection texts, an OK
                    // button and a stop icon.
                    global::Siemens.Automation.UI.Controls.MessageBox.Show(global::Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.DB_ConnectionRefusedResX, ex.Message, global::Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.DB_ConnectionResX, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Releases the designer components and the view adapter and removes the handler from the
        /// database-type adapter; both adapters may be null when no core object was given.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Facade and adapter cleanup runs whenever the control is disposed.
            if (disposing)
            {
                components?.Dispose();
                if (m_ViewAdapter != null)
                {
                    m_ViewAdapter.Dispose();
                }
                if (m_OptionsAdap != null)
                {
                    // Without this step the property adapter would keep a reference to this
                    // control through its event.
                    m_OptionsAdap.PropertyChanged -= DatabaseOption_PropertyChanged;
                }
            }
            // The base class is disposed last, after this control's own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The resource-key Text values are placeholders that UpdateUI
        /// replaces. The password box starts disabled and masked. Maximum lengths are 50 for user
        /// name and password, 256 for the server and 260 for the database.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views.ServerConfiguration));
            this.WindowsAuthCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.BlankPwdCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.TestConnButton = new Siemens.Automation.UI.Controls.Button();
            this.AllowSavePwdCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.LoginGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.PasswordTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.UserNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.PasswordLabel = new Siemens.Automation.UI.Controls.Label();
            this.UserNameLabel = new Siemens.Automation.UI.Controls.Label();
            this.ServerTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.DatabaseLabel = new Siemens.Automation.UI.Controls.Label();
            this.ServerNameLabel = new Siemens.Automation.UI.Controls.Label();
            this.DatabaseTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.LoginGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserNameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatabaseTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // WindowsAuthCheckBox
            // 
            this.WindowsAuthCheckBox.AreaRectangle = new global::System.Drawing.Rectangle(0, 0, 186, 18);
            this.WindowsAuthCheckBox.AutoSize = true;
            this.WindowsAuthCheckBox.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.WindowsAuthCheckBox.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.WindowsAuthCheckBox.Location = new global::System.Drawing.Point(282, 31);
            this.WindowsAuthCheckBox.Name = "WindowsAuthCheckBox";
            this.WindowsAuthCheckBox.ReadOnly = false;
            this.WindowsAuthCheckBox.Size = new global::System.Drawing.Size(167, 18);
            this.WindowsAuthCheckBox.TabIndex = 2;
            this.WindowsAuthCheckBox.Text = "DB_UseWindowsAuthResX";
            this.WindowsAuthCheckBox.UseVisualStyleBackColor = true;
            // 
            // BlankPwdCheckBox
            // 
            this.BlankPwdCheckBox.AreaRectangle = new global::System.Drawing.Rectangle(0, 0, 646, 21);
            this.BlankPwdCheckBox.Checked = true;
            this.BlankPwdCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.BlankPwdCheckBox.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.BlankPwdCheckBox.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.BlankPwdCheckBox.Location = new global::System.Drawing.Point(270, 90);
            this.BlankPwdCheckBox.Name = "BlankPwdCheckBox";
            this.BlankPwdCheckBox.ReadOnly = false;
            this.BlankPwdCheckBox.Size = new global::System.Drawing.Size(627, 21);
            this.BlankPwdCheckBox.TabIndex = 5;
            this.BlankPwdCheckBox.Text = "DB_BlankPasswordResX";
            this.BlankPwdCheckBox.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            this.BlankPwdCheckBox.UseVisualStyleBackColor = true;
            // 
            // TestConnButton
            // 
            this.TestConnButton.IconDisabled = ((global::System.Drawing.Bitmap)(Resources.GetObject("TestConnButton.IconDisabled")));
            this.TestConnButton.IconDown = ((global::System.Drawing.Bitmap)(Resources.GetObject("TestConnButton.IconDown")));
            this.TestConnButton.IconNormal = ((global::System.Drawing.Bitmap)(Resources.GetObject("TestConnButton.IconNormal")));
            this.TestConnButton.IconOver = ((global::System.Drawing.Bitmap)(Resources.GetObject("TestConnButton.IconOver")));
            this.TestConnButton.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.TestConnButton.Location = new global::System.Drawing.Point(828, 241);
            this.TestConnButton.Name = "TestConnButton";
            this.TestConnButton.Size = new global::System.Drawing.Size(96, 18);
            this.TestConnButton.TabIndex = 8;
            this.TestConnButton.Text = "DB_TestDottedResX";
            this.TestConnButton.UseVisualStyleBackColor = false;
            this.TestConnButton.Click += new global::System.EventHandler(this.TestConnButton_Click);
            // 
            // AllowSavePwdCheckBox
            // 
            this.AllowSavePwdCheckBox.AreaRectangle = new global::System.Drawing.Rectangle(0, 0, 646, 21);
            this.AllowSavePwdCheckBox.Checked = true;
            this.AllowSavePwdCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.AllowSavePwdCheckBox.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.AllowSavePwdCheckBox.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.AllowSavePwdCheckBox.Location = new global::System.Drawing.Point(270, 114);
            this.AllowSavePwdCheckBox.Name = "AllowSavePwdCheckBox";
            this.AllowSavePwdCheckBox.ReadOnly = false;
            this.AllowSavePwdCheckBox.Size = new global::System.Drawing.Size(627, 21);
            this.AllowSavePwdCheckBox.TabIndex = 6;
            this.AllowSavePwdCheckBox.Text = "DB_AllowSavingPasswordResX";
            this.AllowSavePwdCheckBox.UseVisualStyleBackColor = true;
            // 
            // LoginGroupBox
            // 
            this.LoginGroupBox.BackColor = global::System.Drawing.Color.FromArgb(174, 174, 174);
            this.LoginGroupBox.Controls.Add(this.AllowSavePwdCheckBox);
            this.LoginGroupBox.Controls.Add(this.BlankPwdCheckBox);
            this.LoginGroupBox.Controls.Add(this.PasswordTextBox);
            this.LoginGroupBox.Controls.Add(this.UserNameTextBox);
            this.LoginGroupBox.Controls.Add(this.PasswordLabel);
            this.LoginGroupBox.Controls.Add(this.UserNameLabel);
            this.LoginGroupBox.ForeColor = global::System.Drawing.Color.Black;
            this.LoginGroupBox.GroupBoxStyle = global::Siemens.Automation.UI.Controls.GroupBoxStyles.Fixed;
            this.LoginGroupBox.Location = new global::System.Drawing.Point(12, 61);
            this.LoginGroupBox.Name = "LoginGroupBox";
            this.LoginGroupBox.Size = new global::System.Drawing.Size(912, 144);
            this.LoginGroupBox.TabIndex = 3;
            this.LoginGroupBox.TabStop = false;
            this.LoginGroupBox.Text = "DB_LogonInfoDBResX";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Enabled = false;
            this.PasswordTextBox.Location = new global::System.Drawing.Point(270, 66);
            this.PasswordTextBox.MaxLength = 50;
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '●';
            this.PasswordTextBox.ShouldValidateValue = true;
            this.PasswordTextBox.Size = new global::System.Drawing.Size(426, 18);
            this.PasswordTextBox.TabIndex = 4;
            this.PasswordTextBox.Text = "0";
            this.PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new global::System.Drawing.Point(270, 42);
            this.UserNameTextBox.MaxLength = 50;
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.ShouldValidateValue = true;
            this.UserNameTextBox.Size = new global::System.Drawing.Size(426, 18);
            this.UserNameTextBox.TabIndex = 3;
            this.UserNameTextBox.Text = "Admin";
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.PasswordLabel.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.PasswordLabel.Location = new global::System.Drawing.Point(12, 66);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.SchemaType = global::Siemens.Automation.UI.Controls.SchemaType.AutomationObjects;
            this.PasswordLabel.Size = new global::System.Drawing.Size(252, 18);
            this.PasswordLabel.Style = global::Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.PasswordLabel.TabIndex = 3;
            this.PasswordLabel.Text = "DB_PasswordColonResX";
            this.PasswordLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.UserNameLabel.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.UserNameLabel.Location = new global::System.Drawing.Point(12, 42);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.SchemaType = global::Siemens.Automation.UI.Controls.SchemaType.AutomationObjects;
            this.UserNameLabel.Size = new global::System.Drawing.Size(252, 18);
            this.UserNameLabel.Style = global::Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.UserNameLabel.TabIndex = 2;
            this.UserNameLabel.Text = "DB_UserNameColonResX";
            this.UserNameLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerTextBox
            // 
            this.ServerTextBox.Location = new global::System.Drawing.Point(282, 7);
            this.ServerTextBox.MaxLength = 256;
            this.ServerTextBox.Name = "ServerTextBox";
            this.ServerTextBox.ShouldValidateValue = true;
            this.ServerTextBox.Size = new global::System.Drawing.Size(642, 18);
            this.ServerTextBox.TabIndex = 1;
            this.ServerTextBox.Text = "0";
            // 
            // DatabaseLabel
            // 
            this.DatabaseLabel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.DatabaseLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.DatabaseLabel.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.DatabaseLabel.Location = new global::System.Drawing.Point(15, 217);
            this.DatabaseLabel.Name = "DatabaseLabel";
            this.DatabaseLabel.SchemaType = global::Siemens.Automation.UI.Controls.SchemaType.AutomationObjects;
            this.DatabaseLabel.Size = new global::System.Drawing.Size(261, 18);
            this.DatabaseLabel.Style = global::Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.DatabaseLabel.TabIndex = 33;
            this.DatabaseLabel.Text = "DB_DatabaseColonResX";
            this.DatabaseLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerNameLabel
            // 
            this.ServerNameLabel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.ServerNameLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.ServerNameLabel.LabelLines = global::Siemens.Automation.UI.Controls.LabelLine.MultiLine;
            this.ServerNameLabel.Location = new global::System.Drawing.Point(12, 7);
            this.ServerNameLabel.Name = "ServerNameLabel";
            this.ServerNameLabel.SchemaType = global::Siemens.Automation.UI.Controls.SchemaType.AutomationObjects;
            this.ServerNameLabel.Size = new global::System.Drawing.Size(264, 18);
            this.ServerNameLabel.Style = global::Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ServerNameLabel.TabIndex = 32;
            this.ServerNameLabel.Text = "DB_ServerColonResX";
            this.ServerNameLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DatabaseTextBox
            // 
            this.DatabaseTextBox.Location = new global::System.Drawing.Point(282, 217);
            this.DatabaseTextBox.MaxLength = 260;
            this.DatabaseTextBox.Name = "DatabaseTextBox";
            this.DatabaseTextBox.ShouldValidateValue = true;
            this.DatabaseTextBox.Size = new global::System.Drawing.Size(642, 18);
            this.DatabaseTextBox.TabIndex = 7;
            this.DatabaseTextBox.Text = "";
            this.DatabaseTextBox.DropDown += new global::Siemens.Automation.UI.Controls.TextBoxDropDownEventHandler(this.DatabaseTextBox_DropDown);
            // 
            // ServerConfiguration
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.Controls.Add(this.DatabaseTextBox);
            this.Controls.Add(this.WindowsAuthCheckBox);
            this.Controls.Add(this.TestConnButton);
            this.Controls.Add(this.LoginGroupBox);
            this.Controls.Add(this.ServerTextBox);
            this.Controls.Add(this.DatabaseLabel);
            this.Controls.Add(this.ServerNameLabel);
            this.Name = "ServerConfiguration";
            this.Size = new global::System.Drawing.Size(936, 273);
            this.LoginGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PasswordTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserNameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatabaseTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
