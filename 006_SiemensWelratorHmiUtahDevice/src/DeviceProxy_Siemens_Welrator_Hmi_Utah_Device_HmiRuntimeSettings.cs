/*
 * Wraps an HmiRuntimeSettings object in a device proxy whose public properties pass every read and
 * write straight through to that object, so a property grid can edit it. The attributes only tell
 * the grid which category, default value, editor, converter and visibility to use for each
 * property. The base class and the typed field baseHmiObject hold the same instance. The
 * constructor and the overridden BaseHmiObject setter both assign the two together, so the
 * forwarding properties always act on whatever object was last supplied. CreateProxy builds a new
 * proxy around another object, and the static GetTargetType registers the target type name with
 * TypeResolver on its first call before resolving it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  /// <summary>
  /// The class-level converter controls how the whole proxy is converted and displayed when a grid
  /// shows it as a value rather than expanding its properties.
  /// </summary>
  [TypeConverter(typeof (Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiRuntimeSettings : DeviceProxy
  {
    /// <summary>
    /// Typed view of the same object the base class stores. Every forwarding property below
    /// dereferences it, so while it is null each property get or set throws NullReferenceException.
    /// </summary>
    private HmiRuntimeSettings baseHmiObject;
    /// <summary>
    /// Static, so it is shared by every proxy instance. It stays true until the first GetTargetType
    /// call has registered the type name, and later calls go straight to Resolve.
    /// </summary>
    private static bool IsNotRegistered = true;

    /// <summary>
    /// The argument goes to the base constructor as an IHmiObject and is also kept typed here, so
    /// both references start out pointing at the same object.
    /// </summary>
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiRuntimeSettings(HmiRuntimeSettings BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject) BaseHmiObject)
    {
      this.baseHmiObject = BaseHmiObject;
    }

    public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
    {
      get
      {
        return base.BaseHmiObject;
      }
      set
      {
        // The base value is stored first, so base.BaseHmiObject always reflects the assignment
        // even when the typed cast below fails.
        base.BaseHmiObject = value;
        // The as-cast yields null for any object that is not an HmiRuntimeSettings. The base then
        // holds that object while this field becomes null, and all forwarding properties throw
        // until a matching object is assigned.
        this.baseHmiObject = value as HmiRuntimeSettings;
      }
    }

    /// <summary>
    /// The direct cast throws InvalidCastException when hmiObject is some other IHmiObject type. A
    /// null argument passes the cast and reaches the constructor as null.
    /// </summary>
    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      return (IHmiDeviceProxy) new DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiRuntimeSettings((HmiRuntimeSettings) hmiObject);
    }

    /// <summary>
    /// Registration must come before Resolve, because the name passed to Resolve is the one being
    /// registered. The second string tells the resolver where the type lives; the call only depends
    /// on the two names matching.
    /// </summary>
    public static System.Type GetTargetType()
    {
      if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiRuntimeSettings.IsNotRegistered)
      {
        Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Device.HmiRuntimeSettings", "Siemens.Welrator.Hmi.Device.DeviceManagers.Scan");
        DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiRuntimeSettings.IsNotRegistered = false;
      }
      return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Device.HmiRuntimeSettings");
    }

    /// <summary>
    /// Returns null on every call, so any caller reading this table must handle null instead of
    /// expecting an empty Hashtable.
    /// </summary>
    public static System.Collections.Hashtable ES2RT_Event
    {
      get
      {
        return (System.Collections.Hashtable) null;
      }
    }

    /// <summary>
    /// The grid editor is named by a type and assembly string, so it is loaded only when the
    /// property is edited. A wrong name shows up at that point, not at compile time.
    /// </summary>
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceTasksGridEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
    public AdditionalTasksArray AdditionalTasks
    {
      get
      {
        return this.baseHmiObject.AdditionalTasks;
      }
      set
      {
        this.baseHmiObject.AdditionalTasks = value;
      }
    }

    /// <summary>
    /// Hotkeys are kept as plain ints. The named converter turns the stored number into grid text
    /// and back, and RefreshProperties.Repaint makes the grid redraw after each change.
    /// DefaultValue(0) lets the grid show 0 as the unmodified value and reset to it.
    /// </summary>
    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int BackwardHotkeys
    {
      get
      {
        return this.baseHmiObject.BackwardHotkeys;
      }
      set
      {
        this.baseHmiObject.BackwardHotkeys = value;
      }
    }

    /// <summary>
    /// The four cursor-direction hotkeys share a device-specific editor, while the other hotkeys
    /// use the common UIHotkeyEditor. Both kinds store the same int format through the same
    /// converter.
    /// </summary>
    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceCursorHotkeyEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int CursorDownHotkeys
    {
      get
      {
        return this.baseHmiObject.CursorDownHotkeys;
      }
      set
      {
        this.baseHmiObject.CursorDownHotkeys = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceCursorHotkeyEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int CursorLeftHotkeys
    {
      get
      {
        return this.baseHmiObject.CursorLeftHotkeys;
      }
      set
      {
        this.baseHmiObject.CursorLeftHotkeys = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceCursorHotkeyEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int CursorRightHotkeys
    {
      get
      {
        return this.baseHmiObject.CursorRightHotkeys;
      }
      set
      {
        this.baseHmiObject.CursorRightHotkeys = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceCursorHotkeyEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int CursorUpHotkeys
    {
      get
      {
        return this.baseHmiObject.CursorUpHotkeys;
      }
      set
      {
        this.baseHmiObject.CursorUpHotkeys = value;
      }
    }

    /// <summary>
    /// With no attributes at all, the grid shows this property under its default category with the
    /// standard boolean editor and no default value to reset to.
    /// </summary>
    public bool DeviceWizardDone
    {
      get
      {
        return this.baseHmiObject.DeviceWizardDone;
      }
      set
      {
        this.baseHmiObject.DeviceWizardDone = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int ForwardHotkeys
    {
      get
      {
        return this.baseHmiObject.ForwardHotkeys;
      }
      set
      {
        this.baseHmiObject.ForwardHotkeys = value;
      }
    }

    /// <summary>
    /// This is one of the few properties whose default is true. The in-place checkbox editor
    /// toggles it directly in the grid row.
    /// </summary>
    [DefaultValue(true)]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    public bool GoOnline
    {
      get
      {
        return this.baseHmiObject.GoOnline;
      }
      set
      {
        this.baseHmiObject.GoOnline = value;
      }
    }

    /// <summary>
    /// No DefaultValue is given, so the grid cannot treat either state as the default, and Reset
    /// does not apply through the attribute.
    /// </summary>
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("General")]
    public bool HideMainWindow
    {
      get
      {
        return this.baseHmiObject.HideMainWindow;
      }
      set
      {
        this.baseHmiObject.HideMainWindow = value;
      }
    }

    /// <summary>
    /// This property is explicitly visible, while the three Windows-related flags after it are
    /// hidden from the grid but stay readable and writable from code.
    /// </summary>
    [DefaultValue(false)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Browsable(true)]
    public bool IsDisplayWindowsSecurityDialog
    {
      get
      {
        return this.baseHmiObject.IsDisplayWindowsSecurityDialog;
      }
      set
      {
        this.baseHmiObject.IsDisplayWindowsSecurityDialog = value;
      }
    }

    /// <summary>
    /// Browsable(false) only removes the property from the grid. Code that sets it still writes
    /// straight through to the wrapped object.
    /// </summary>
    [DefaultValue(false)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Browsable(false)]
    public bool IsOpenWindowsStartMenu
    {
      get
      {
        return this.baseHmiObject.IsOpenWindowsStartMenu;
      }
      set
      {
        this.baseHmiObject.IsOpenWindowsStartMenu = value;
      }
    }

    [DefaultValue(false)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Browsable(false)]
    public bool IsSendWindowInBackground
    {
      get
      {
        return this.baseHmiObject.IsSendWindowInBackground;
      }
      set
      {
        this.baseHmiObject.IsSendWindowInBackground = value;
      }
    }

    [DefaultValue(false)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Browsable(false)]
    public bool IsTaskSwitching
    {
      get
      {
        return this.baseHmiObject.IsTaskSwitching;
      }
      set
      {
        this.baseHmiObject.IsTaskSwitching = value;
      }
    }

    [DefaultValue(false)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    public bool IsTurnOn
    {
      get
      {
        return this.baseHmiObject.IsTurnOn;
      }
      set
      {
        this.baseHmiObject.IsTurnOn = value;
      }
    }

    /// <summary>
    /// The Range attribute and MaxCountOfConcurrentConnections_IsValid express the same 0 to
    /// int.MaxValue bounds, and the spin editor with IntegerTypeConverter handles numeric entry.
    /// </summary>
    [DefaultValue(150)]
    [Range(MinValue = 0, MaxValue = 2147483647)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("WebAccess")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [TypeConverter(typeof (Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
    public int MaxCountOfConcurrentConnections
    {
      get
      {
        return this.baseHmiObject.MaxCountOfConcurrentConnections;
      }
      set
      {
        this.baseHmiObject.MaxCountOfConcurrentConnections = value;
      }
    }

    /// <summary>
    /// An int can never exceed int.MaxValue, so the result depends only on the sign. For example,
    /// -1 gives false while 0 and 150 give true.
    /// </summary>
    public bool MaxCountOfConcurrentConnections_IsValid(int currentValue)
    {
      if (currentValue >= 0)
        return currentValue <= int.MaxValue;
      return false;
    }

    /// <summary>
    /// Same layout as the concurrent-connections limit but with a default of 3, and it is checked
    /// by its own _IsValid method below.
    /// </summary>
    [DefaultValue(3)]
    [Range(MinValue = 0, MaxValue = 2147483647)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("WebAccess")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [TypeConverter(typeof (Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
    public int MaxCountOfTabsPerBrowser
    {
      get
      {
        return this.baseHmiObject.MaxCountOfTabsPerBrowser;
      }
      set
      {
        this.baseHmiObject.MaxCountOfTabsPerBrowser = value;
      }
    }

    /// <summary>
    /// Works the same way as the connections check: 3 and 0 pass, and any negative value such as -5
    /// fails at the first comparison.
    /// </summary>
    public bool MaxCountOfTabsPerBrowser_IsValid(int currentValue)
    {
      if (currentValue >= 0)
        return currentValue <= int.MaxValue;
      return false;
    }

    /// <summary>
    /// The path string is forwarded exactly as typed. Nothing here checks that it is non-empty or
    /// that the file exists.
    /// </summary>
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("WebAccess")]
    [Editor("System.Windows.Forms.OpenFileDialog, System.Windows.Forms", typeof(UITypeEditor))]
    public string MonitoringOnlyCursorPath
    {
      get
      {
        return this.baseHmiObject.MonitoringOnlyCursorPath;
      }
      set
      {
        this.baseHmiObject.MonitoringOnlyCursorPath = value;
      }
    }

    /// <summary>
    /// This is one of seven hotkey properties (counting the cursor keys, eleven in all) that share
    /// an identical attribute set. A change to the hotkey format has to be repeated on each of
    /// them.
    /// </summary>
    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int RecallScreenHotkeys
    {
      get
      {
        return this.baseHmiObject.RecallScreenHotkeys;
      }
      set
      {
        this.baseHmiObject.RecallScreenHotkeys = value;
      }
    }

    /// <summary>
    /// The partner name is writable, while RedundantServerName below has only a getter.
    /// </summary>
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Redundancy")]
    public string RedundantPartnerServerName
    {
      get
      {
        return this.baseHmiObject.RedundantPartnerServerName;
      }
      set
      {
        this.baseHmiObject.RedundantPartnerServerName = value;
      }
    }

    /// <summary>
    /// Having no setter, this property appears read-only in the grid. Its value comes entirely from
    /// the wrapped object.
    /// </summary>
    [Category("Redundancy")]
    public string RedundantServerName
    {
      get
      {
        return this.baseHmiObject.RedundantServerName;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int StartScreenHotkeys
    {
      get
      {
        return this.baseHmiObject.StartScreenHotkeys;
      }
      set
      {
        this.baseHmiObject.StartScreenHotkeys = value;
      }
    }

    /// <summary>
    /// Edited as a whole array through the named grid editor. The setter replaces the wrapped
    /// object's StartSequence reference with the value it is given.
    /// </summary>
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceStartSeqGridEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
    public StartSequenceArray StartSequence
    {
      get
      {
        return this.baseHmiObject.StartSequence;
      }
      set
      {
        this.baseHmiObject.StartSequence = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int StoreScreenHotkeys
    {
      get
      {
        return this.baseHmiObject.StoreScreenHotkeys;
      }
      set
      {
        this.baseHmiObject.StoreScreenHotkeys = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int ToggleCursorModeHotkeys
    {
      get
      {
        return this.baseHmiObject.ToggleCursorModeHotkeys;
      }
      set
      {
        this.baseHmiObject.ToggleCursorModeHotkeys = value;
      }
    }

    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int ToggleFocusDisplayHotkeys
    {
      get
      {
        return this.baseHmiObject.ToggleFocusDisplayHotkeys;
      }
      set
      {
        this.baseHmiObject.ToggleFocusDisplayHotkeys = value;
      }
    }

    /// <summary>
    /// The name is singular, unlike the other hotkey properties, but it uses the same int storage,
    /// editor and converter.
    /// </summary>
    [DefaultValue(0)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("Keyboard")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
    public int ToggleWindowHotkey
    {
      get
      {
        return this.baseHmiObject.ToggleWindowHotkey;
      }
      set
      {
        this.baseHmiObject.ToggleWindowHotkey = value;
      }
    }

    /// <summary>
    /// A checkbox-edited flag in the General category that defaults to false, so enabling it shows
    /// as a change from the default in the grid.
    /// </summary>
    [DefaultValue(false)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("General")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
    public bool UseOnScreenKeyboard
    {
      get
      {
        return this.baseHmiObject.UseOnScreenKeyboard;
      }
      set
      {
        this.baseHmiObject.UseOnScreenKeyboard = value;
      }
    }

    /// <summary>
    /// Hidden from the grid and defaulting to true, so it can only be changed from code.
    /// </summary>
    [DefaultValue(true)]
    [Browsable(false)]
    public bool UseStartupLanguageForArchiving
    {
      get
      {
        return this.baseHmiObject.UseStartupLanguageForArchiving;
      }
      set
      {
        this.baseHmiObject.UseStartupLanguageForArchiving = value;
      }
    }

    /// <summary>
    /// Defaults to true, and it sits in the WebAccess category next to the connection and tab
    /// limits.
    /// </summary>
    [DefaultValue(true)]
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("WebAccess")]
    public bool UseWebNavigatorLicensesForWebUx
    {
      get
      {
        return this.baseHmiObject.UseWebNavigatorLicensesForWebUx;
      }
      set
      {
        this.baseHmiObject.UseWebNavigatorLicensesForWebUx = value;
      }
    }

    /// <summary>
    /// No DefaultValue is declared, unlike its WebAccess neighbours, so the grid gives neither
    /// state special treatment.
    /// </summary>
    [DeltaOnlineLoadRelevant(true, false, false)]
    [Category("WebAccess")]
    public bool UseWinccClassicDesign
    {
      get
      {
        return this.baseHmiObject.UseWinccClassicDesign;
      }
      set
      {
        this.baseHmiObject.UseWinccClassicDesign = value;
      }
    }
  }
}
