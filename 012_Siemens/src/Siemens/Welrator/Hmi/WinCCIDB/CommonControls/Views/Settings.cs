/*
 * Hosts a settings panel whose two combo boxes edit the schema and table properties of a core
 * object, with the choices drawn from a provider linked to that object's parent. The constructor
 * builds the controls, wires combo facades to property adapters when the provider link exists,
 * then sets localized captions. The event button hands the same core object to a fresh trigger
 * provider.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using System.Drawing;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
  public class Settings : UserControl
  {
    private ICoreObject m_CoreObject;
    private IWorkingContext m_WorkingContext;
    private TriggerProvider m_TriggerSettings;
    private IContainer components;
    private GroupBox settingsGroupBox;
    private ComboBox ProvTableComboBox;
    private Label ProvTableLabel;
    private ComboBox ProvComboBox;
    private Label ProvSchemaLabel;
    private Label DyDBSettingsLabel;
    private Button EventButton;

    public Settings(IWorkingContext workingContext, ICoreObject coreObject, string resID)
    {
      // Must run first, because the facades below wrap combo boxes that exist only after this
      // call.
      this.InitializeComponent();
      this.m_CoreObject = coreObject;
      this.m_WorkingContext = workingContext;
      // With a null core object the combos stay unbound, but the captions are still localized.
      if (this.m_CoreObject != null)
      {
        IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(this.m_CoreObject);
        ICoreObject parent = coreObject.GetParent();
        if (propertyContainer != null && parent != null)
        {
          // The provider is found through a backward link from the parent, case-insensitively and
          // following inheritance. If none is found, both combos are left without adapters.
          ICoreObject linkedObject = parent.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider", GetLinkedObjectsFlags.CaseNonSensitive | GetLinkedObjectsFlags.BackwardConnection | GetLinkedObjectsFlags.FollowInheritance);
          if (linkedObject != null)
          {
            ComboBoxFacade schemaFacade = new ComboBoxFacade(this.ProvComboBox);
            IPropertyAdapter schemaAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema"];
            schemaFacade.Adapter = new SchemaComboAdapter(linkedObject, schemaAdapter, null);
            ComboBoxFacade tableFacade = new ComboBoxFacade(this.ProvTableComboBox);
            IPropertyAdapter tableAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];
            // The table adapter also gets the schema adapter that the schema combo is bound to.
            tableFacade.Adapter = new TableComboAdapter(linkedObject, schemaAdapter, tableAdapter, null);
          }
        }
        this.m_CoreObject.GetObjectType().IsTypeOf("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.WinCCUASettingsData");
      }
      this.UpdateUI(resID);
    }
    
    private void UpdateUI(string resID)
    {
      this.ProvSchemaLabel.MultiLanguageText = new MultiLanguageString("COM_SchemaLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
      this.ProvTableLabel.MultiLanguageText = new MultiLanguageString("COM_TableLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
      // A null or empty resID keeps the heading's design-time text.
      if (!string.IsNullOrEmpty(resID))
      {
        this.DyDBSettingsLabel.MultiLanguageText = new MultiLanguageString(resID, "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
      }
      this.EventButton.MultiLanguageText = new MultiLanguageString("COM_EventLableResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
    }

    private void EventButton_Click(object sender, EventArgs e)
    {
      // Each click builds a new provider and replaces the stored one.
      this.m_TriggerSettings = new TriggerProvider(this.m_WorkingContext);
      this.m_TriggerSettings.TriggerProviderInit(this.m_CoreObject);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The texts assigned here are resource keys that UpdateUI overwrites with localized strings.
    /// The heading label sits outside the group box, above it at y 12.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof (Settings));
      this.settingsGroupBox = new GroupBox();
      this.EventButton = new Button();
      this.ProvTableComboBox = new ComboBox();
      this.ProvTableLabel = new Label();
      this.ProvComboBox = new ComboBox();
      this.ProvSchemaLabel = new Label();
      this.DyDBSettingsLabel = new Label();
      this.settingsGroupBox.SuspendLayout();
      this.SuspendLayout();
      this.settingsGroupBox.BackColor = Color.FromArgb(204, 204, 204);
      this.settingsGroupBox.Controls.Add(this.EventButton);
      this.settingsGroupBox.Controls.Add(this.ProvTableComboBox);
      this.settingsGroupBox.Controls.Add(this.ProvTableLabel);
      this.settingsGroupBox.Controls.Add(this.ProvComboBox);
      this.settingsGroupBox.Controls.Add(this.ProvSchemaLabel);
      this.settingsGroupBox.GroupBoxStyle = GroupBoxStyles.Flat;
      this.settingsGroupBox.Location = new Point(12, 36);
      this.settingsGroupBox.Name = "settingsGroupBox";
      this.settingsGroupBox.Size = new Size(624, 90);
      this.settingsGroupBox.TabIndex = 0;
      this.settingsGroupBox.TabStop = false;
      this.EventButton.IconDisabled = (Bitmap) resources.GetObject("EventButton.IconDisabled");
      this.EventButton.IconDown = (Bitmap) resources.GetObject("EventButton.IconDown");
      this.EventButton.IconNormal = (Bitmap) resources.GetObject("EventButton.IconNormal");
      this.EventButton.IconOver = (Bitmap) resources.GetObject("EventButton.IconOver");
      this.EventButton.Location = new Point(498, 60);
      this.EventButton.Name = "EventButton";
      this.EventButton.Size = new Size(114, 18);
      this.EventButton.TabIndex = 3;
      this.EventButton.Text = "COM_EventLableResX";
      this.EventButton.UseVisualStyleBackColor = false;
      this.EventButton.Click += new EventHandler(this.EventButton_Click);
      this.ProvTableComboBox.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoSize;
      this.ProvTableComboBox.DisplayContextMenu = true;
      this.ProvTableComboBox.FormattingEnabled = true;
      this.ProvTableComboBox.ImageList = null;
      this.ProvTableComboBox.ItemHeight = 12;
      this.ProvTableComboBox.Location = new Point(330, 36);
      this.ProvTableComboBox.MaxDropDownItems = 12;
      this.ProvTableComboBox.MaxLength = 128;
      this.ProvTableComboBox.MouseHover = false;
      this.ProvTableComboBox.MultiLanguageText = null;
      this.ProvTableComboBox.Name = "ProvTableComboBox";
      this.ProvTableComboBox.PromptText = null;
      this.ProvTableComboBox.SeparatorsList = (System.Collections.Generic.List<int>) resources.GetObject("ProvTableComboBox.SeparatorsList");
      this.ProvTableComboBox.ShowPromptText = false;
      this.ProvTableComboBox.ShowUnitText = false;
      this.ProvTableComboBox.Size = new Size(282, 18);
      this.ProvTableComboBox.TabIndex = 2;
      this.ProvTableComboBox.UnitText = null;
      this.ProvTableLabel.LabelLines = LabelLine.SingleLine;
      this.ProvTableLabel.Location = new Point(12, 36);
      this.ProvTableLabel.Name = "ProvTableLabel";
      this.ProvTableLabel.SchemaType = SchemaType.Default;
      this.ProvTableLabel.Size = new Size(312, 18);
      this.ProvTableLabel.Style = LabelStyle.Default;
      this.ProvTableLabel.TabIndex = 14;
      this.ProvTableLabel.Text = "COM_TableLabelResX";
      this.ProvTableLabel.TextAlign = ContentAlignment.MiddleRight;
      this.ProvComboBox.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoSize;
      this.ProvComboBox.DisplayContextMenu = true;
      this.ProvComboBox.FormattingEnabled = true;
      this.ProvComboBox.ImageList = null;
      this.ProvComboBox.ItemHeight = 12;
      this.ProvComboBox.Location = new Point(330, 12);
      this.ProvComboBox.MaxDropDownItems = 12;
      this.ProvComboBox.MaxLength = 128;
      this.ProvComboBox.MouseHover = false;
      this.ProvComboBox.MultiLanguageText = null;
      this.ProvComboBox.Name = "ProvComboBox";
      this.ProvComboBox.PromptText = null;
      this.ProvComboBox.SeparatorsList = (System.Collections.Generic.List<int>) resources.GetObject("ProvComboBox.SeparatorsList");
      this.ProvComboBox.ShowPromptText = false;
      this.ProvComboBox.ShowUnitText = false;
      this.ProvComboBox.Size = new Size(282, 18);
      this.ProvComboBox.TabIndex = 1;
      this.ProvComboBox.UnitText = null;
      this.ProvSchemaLabel.LabelLines = LabelLine.SingleLine;
      this.ProvSchemaLabel.Location = new Point(12, 12);
      this.ProvSchemaLabel.Name = "ProvSchemaLabel";
      this.ProvSchemaLabel.SchemaType = SchemaType.Default;
      this.ProvSchemaLabel.Size = new Size(312, 18);
      this.ProvSchemaLabel.Style = LabelStyle.Default;
      this.ProvSchemaLabel.TabIndex = 12;
      this.ProvSchemaLabel.Text = "COM_SchemaLabelResX";
      this.ProvSchemaLabel.TextAlign = ContentAlignment.MiddleRight;
      this.DyDBSettingsLabel.Font = new Font("Siemens TIA Portal Basic", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
      this.DyDBSettingsLabel.LabelLines = LabelLine.SingleLine;
      this.DyDBSettingsLabel.Location = new Point(12, 12);
      this.DyDBSettingsLabel.Name = "DyDBSettingsLabel";
      this.DyDBSettingsLabel.SchemaType = SchemaType.Default;
      this.DyDBSettingsLabel.Size = new Size(552, 18);
      this.DyDBSettingsLabel.Style = LabelStyle.Default;
      this.DyDBSettingsLabel.TabIndex = 1;
      this.DyDBSettingsLabel.Text = "COM_DataTransferSettingsResX";
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.BackColor = Color.FromArgb(234, 234, 234);
      this.Controls.Add(this.DyDBSettingsLabel);
      this.Controls.Add(this.settingsGroupBox);
      this.Name = "Settings";
      this.Size = new Size(648, 136);
      this.settingsGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
