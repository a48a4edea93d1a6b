/*
 * Wraps an HmiDevice in a DeviceProxy so that property-based tooling can show and edit the
 * device's settings. Each instance property passes its get or set straight to the wrapped device,
 * and the attributes on each property tell a PropertyGrid or similar consumer how to group,
 * convert, edit or clone it. The device is held twice: untyped in the base class and typed in a
 * private field. The constructor and the BaseHmiObject setter always set both together. Static
 * members describe the device type as a whole: GetTargetType registers a type name with
 * TypeResolver on its first call and then resolves it, and fixed flags and arrays report
 * capabilities.
 */
namespace Siemens.Welrator.Hmi.Utah.Device{
/// <summary>
/// Any conversion of a proxy instance, for example to text for display in a property grid, goes
/// through LocalizableTypeConverter instead of the default converter for reference types.
/// </summary>
[System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice : DeviceProxy
{
	/// <summary>
	/// Hands the device to the base class and also keeps it in the typed field. The forwarding
	/// properties below can then reach HmiDevice members without a cast on every access.
	/// </summary>
	public DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice (Siemens.Welrator.Hmi.Utah.Device.HmiDevice BaseHmiObject) : base(BaseHmiObject)
	{
		// Without this assignment the typed field would stay null, and the first property read or
		// write would throw NullReferenceException.
		this.baseHmiObject = BaseHmiObject;
	}

	/// <summary>
	/// A typed view of the same object the base class holds. Every instance property dereferences
	/// it, so it must stay in step with base.BaseHmiObject whenever either one changes.
	/// </summary>
	private Siemens.Welrator.Hmi.Utah.Device.HmiDevice baseHmiObject;

	/// <summary>
	/// Overridden so that replacing the wrapped object also updates the typed field. Reads still
	/// come from the base class, so the getter and the typed field agree only while the setter
	/// below is the one used.
	/// </summary>
	public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
	{
		get 
		{
			return base.BaseHmiObject;
		}
		set 
		{
			base.BaseHmiObject = value;
			// The as cast yields null instead of throwing when value is not an HmiDevice. The base
			// class still holds the value, but every forwarding property would then throw
			// NullReferenceException when used.
			this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Device.HmiDevice;
		}
	}

	/// <summary>
	/// A factory reachable through the base type, so code that holds any proxy can wrap another
	/// object. The explicit cast throws InvalidCastException for an object that is not an
	/// HmiDevice, so a wrong type fails here at creation, while the BaseHmiObject setter only fails
	/// later, at the first property access.
	/// </summary>
	public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy (Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
	{return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice((Siemens.Welrator.Hmi.Utah.Device.HmiDevice)hmiObject);}

  /// <summary>
  /// A single flag for the class, shared by all instances. It starts true and is cleared after the
  /// first registration, so later GetTargetType calls skip RegisterType and go straight to Resolve.
  /// </summary>
  private static bool IsNotRegistered = true;

  /// <summary>
  /// The new modifier hides the base class's static GetTargetType. Which of the two runs depends on
  /// the class named in the call, not on any instance, because static members do not dispatch
  /// virtually.
  /// </summary>
  public static new System.Type GetTargetType()
  {
    if(DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice.IsNotRegistered)
    {
    	// On the first call, registration happens before Resolve. TypeResolver therefore already
    	// has an entry for this type name when the lookup below runs.
    	Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Device.HmiDevice", "Siemens.Welrator.Hmi.Device.DeviceManagers.Scan");
    	// The flag is cleared only after RegisterType returns. If registration throws, the flag
    	// stays true and the next call tries to register again instead of resolving a name that
    	// was never registered.
    	DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice.IsNotRegistered = false;
    }
    // Resolve runs on every call, including calls where no registration took place. The returned
    // Type therefore always comes from TypeResolver's mapping, not from a compile-time typeof.
    return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Device.HmiDevice");
  }



  /// <summary>
  /// The static Dynamics_ members below describe this device type, not a single device. The boolean
  /// getters return literals, so the same answer holds for every instance and cannot be changed at
  /// run time.
  /// </summary>
  public static bool Dynamics_DeliverLinkKeysForCompiler {		get {return true;}}

    private static Siemens.Welrator.Hmi.Utah.Dynamics.FlashingTypeXML[] s_Dynamics_FlashingFrequency;
    /// <summary>
    /// Returns the static array itself, not a copy. A caller that changes an element changes what
    /// every later caller sees.
    /// </summary>
    public static Siemens.Welrator.Hmi.Utah.Dynamics.FlashingTypeXML[] Dynamics_FlashingFrequency {		get {return s_Dynamics_FlashingFrequency;}}

  public static bool Dynamics_IsEventWithScriptsAllowed {		get {return true;}}

  public static bool Dynamics_IsIndirectTagAllowed {		get {return true;}}

  public static bool Dynamics_IsPropertyWithEventsAllowed {		get {return true;}}

  public static bool Dynamics_IsProperyWithScriptsAllowed {		get {return true;}}

  public static bool Dynamics_IsSingleBitInVisibilityAllowed {		get {return true;}}

  public static bool Dynamics_IsSingleBitInVisibilityAtScreenAllowed {		get {return true;}}

  /// <summary>
  /// The only boolean Dynamics_ flag in this class that returns false. Every other one answers
  /// true.
  /// </summary>
  public static bool Dynamics_IsTagDataTypeFilterAllowed {		get {return false;}}

  public static bool Dynamics_IsTRefForTagAllowed {		get {return true;}}

  /// <summary>
  /// Returns null, not an empty array. Callers must test for null before iterating it.
  /// </summary>
  public static string[] Dynamics_RestrictedAnimationsForGroups {		get {return null;}}

    private static string[] s_Dynamics_SupportedSnapinsForAppearance;
    /// <summary>
    /// Like every SupportedSnapinsFor getter that follows, this one hands out the static array
    /// directly. The array is shared across callers and instances, and whatever the field holds,
    /// null included, is returned unchanged.
    /// </summary>
    public static string[] Dynamics_SupportedSnapinsForAppearance {		get {return s_Dynamics_SupportedSnapinsForAppearance;}}

    private static string[] s_Dynamics_SupportedSnapinsForCScripts;
    public static string[] Dynamics_SupportedSnapinsForCScripts {		get {return s_Dynamics_SupportedSnapinsForCScripts;}}

    private static string[] s_Dynamics_SupportedSnapinsForDiagonalMovement;
    public static string[] Dynamics_SupportedSnapinsForDiagonalMovement {		get {return s_Dynamics_SupportedSnapinsForDiagonalMovement;}}

    private static string[] s_Dynamics_SupportedSnapinsForDirectMovement;
    public static string[] Dynamics_SupportedSnapinsForDirectMovement {		get {return s_Dynamics_SupportedSnapinsForDirectMovement;}}

    private static string[] s_Dynamics_SupportedSnapinsForHorizontalMovement;
    public static string[] Dynamics_SupportedSnapinsForHorizontalMovement {		get {return s_Dynamics_SupportedSnapinsForHorizontalMovement;}}

    private static string[] s_Dynamics_SupportedSnapinsForIndirectPropertyTag;
    public static string[] Dynamics_SupportedSnapinsForIndirectPropertyTag {		get {return s_Dynamics_SupportedSnapinsForIndirectPropertyTag;}}

    private static string[] s_Dynamics_SupportedSnapinsForObjectEnable;
    public static string[] Dynamics_SupportedSnapinsForObjectEnable {		get {return s_Dynamics_SupportedSnapinsForObjectEnable;}}

    private static string[] s_Dynamics_SupportedSnapinsForPropertyAnimation;
    public static string[] Dynamics_SupportedSnapinsForPropertyAnimation {		get {return s_Dynamics_SupportedSnapinsForPropertyAnimation;}}

    private static string[] s_Dynamics_SupportedSnapinsForPropertyChangedEvents;
    public static string[] Dynamics_SupportedSnapinsForPropertyChangedEvents {		get {return s_Dynamics_SupportedSnapinsForPropertyChangedEvents;}}

    private static string[] s_Dynamics_SupportedSnapinsForPropertyTag;
    public static string[] Dynamics_SupportedSnapinsForPropertyTag {		get {return s_Dynamics_SupportedSnapinsForPropertyTag;}}

    private static string[] s_Dynamics_SupportedSnapinsForReportCScripts;
    public static string[] Dynamics_SupportedSnapinsForReportCScripts {		get {return s_Dynamics_SupportedSnapinsForReportCScripts;}}

    private static string[] s_Dynamics_SupportedSnapinsForReportPropertyTag;
    public static string[] Dynamics_SupportedSnapinsForReportPropertyTag {		get {return s_Dynamics_SupportedSnapinsForReportPropertyTag;}}

    private static string[] s_Dynamics_SupportedSnapinsForVBScripts;
    public static string[] Dynamics_SupportedSnapinsForVBScripts {		get {return s_Dynamics_SupportedSnapinsForVBScripts;}}

    private static string[] s_Dynamics_SupportedSnapinsForVerticalMovement;
    public static string[] Dynamics_SupportedSnapinsForVerticalMovement {		get {return s_Dynamics_SupportedSnapinsForVerticalMovement;}}

    private static string[] s_Dynamics_SupportedSnapinsForVisibility;
    public static string[] Dynamics_SupportedSnapinsForVisibility {		get {return s_Dynamics_SupportedSnapinsForVisibility;}}

  public static bool Dynamics_SupportsDynamicsOverview {		get {return true;}}

  public static bool Dynamics_UseFloatingRangesForPropertyAnimation {		get {return true;}}

  public static bool Dynamics_UseIndirectTagsForPropertyAnimation {		get {return true;}}

  /// <summary>
  /// Always returns null. A caller expecting a lookup table gets nothing to index into and must
  /// handle the null.
  /// </summary>
  public static System.Collections.Hashtable ES2RT_Event {		get {return null;}}

    private static string s_HmiSettingEditorIDs;
    /// <summary>
    /// Returns the static string as the field holds it. Nothing in this class assigns it.
    /// </summary>
    public static string HmiSettingEditorIDs {		get {return s_HmiSettingEditorIDs;}}

  /// <summary>
  /// A fixed capability answer like the Dynamics_ flags: a literal true for every instance.
  /// </summary>
  public static bool Reports_SupportsSystemPrintConfigurations {		get {return true;}}

    private static string s_RequiredEdition;
    /// <summary>
    /// A static string with no setter. Its value comes only from the static field, so it is the
    /// same for every instance.
    /// </summary>
    public static string RequiredEdition {		get {return s_RequiredEdition;}}

    /// <summary>
    /// From here on, each instance property forwards straight to the wrapped device. The proxy adds
    /// no checks, caching or change notification, so validation and side effects come from
    /// HmiDevice. The General category groups the property under that heading in a PropertyGrid.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint1Enum AccessPoint1
    {
			get
			{
				return this.baseHmiObject.AccessPoint1;
			}
			set
			{
				this.baseHmiObject.AccessPoint1 = value;
			}
	}

    /// <summary>
    /// AccessPoint1Master and AccessPoint2Master use the same AccessPointMasterEnum type, while the
    /// two access points each have their own enum type.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum AccessPoint1Master
    {
			get
			{
				return this.baseHmiObject.AccessPoint1Master;
			}
			set
			{
				this.baseHmiObject.AccessPoint1Master = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint2Enum AccessPoint2
    {
			get
			{
				return this.baseHmiObject.AccessPoint2;
			}
			set
			{
				this.baseHmiObject.AccessPoint2 = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum AccessPoint2Master
    {
			get
			{
				return this.baseHmiObject.AccessPoint2Master;
			}
			set
			{
				this.baseHmiObject.AccessPoint2Master = value;
			}
	}

    /// <summary>
    /// AccessPointPhysical1 and AccessPointPhysical2 carry NotClonedAttribute, but the logical
    /// AccessPoint1 and AccessPoint2 do not. Code that filters properties by that attribute treats
    /// the two pairs differently.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String AccessPointPhysical1
    {
			get
			{
				return this.baseHmiObject.AccessPointPhysical1;
			}
			set
			{
				this.baseHmiObject.AccessPointPhysical1 = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String AccessPointPhysical2
    {
			get
			{
				return this.baseHmiObject.AccessPointPhysical2;
			}
			set
			{
				this.baseHmiObject.AccessPointPhysical2 = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean ActivateTimeSync
    {
			get
			{
				return this.baseHmiObject.ActivateTimeSync;
			}
			set
			{
				this.baseHmiObject.ActivateTimeSync = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean AlarmEvents
    {
			get
			{
				return this.baseHmiObject.AlarmEvents;
			}
			set
			{
				this.baseHmiObject.AlarmEvents = value;
			}
	}

    /// <summary>
    /// Get-only, but it returns the wrapper itself, so callers change the filters through the
    /// collection instead of replacing it. It has no category, so a PropertyGrid lists it under its
    /// default heading.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper AlarmFilters
    {
			get
			{
				return this.baseHmiObject.AlarmFilters;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String Author
    {
			get
			{
				return this.baseHmiObject.Author;
			}
			set
			{
				this.baseHmiObject.Author = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean BackTransfer
    {
		get
		{
			// The cast makes the call bind to BackTransfer as declared on HmiDeviceBase. A member
			// of the same name hidden on HmiDevice, if there is one, is bypassed in both the
			// getter and the setter.
			return ((Siemens.Welrator.Hmi.Utah.Device.HmiDeviceBase)this.baseHmiObject).BackTransfer;
		}
		set
		{
			((Siemens.Welrator.Hmi.Utah.Device.HmiDeviceBase)this.baseHmiObject).BackTransfer = value;
		}
	}

    /// <summary>
    /// It has no setter, so a PropertyGrid shows it as read-only. Whether an IP suite can be
    /// transferred is decided by the device alone.
    /// </summary>
    public global::System.Boolean CanTransferIPSuite
    {
			get
			{
				return this.baseHmiObject.CanTransferIPSuite;
			}
	}

    /// <summary>
    /// CompilerBuildNumber, DateOfLastCompile, DateOfLastTransfer, FullTransfer,
    /// MemoryNeededAtRuntime and NumberOfPowerTags all name the same property adapter type, and all
    /// six are get-only here.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute(typeof(global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceHmiInformationPropertyAccessAdapter))]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Int32 CompilerBuildNumber
    {
			get
			{
				return this.baseHmiObject.CompilerBuildNumber;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String Computer1
    {
			get
			{
				return this.baseHmiObject.Computer1;
			}
			set
			{
				this.baseHmiObject.Computer1 = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String Computer2
    {
			get
			{
				return this.baseHmiObject.Computer2;
			}
			set
			{
				this.baseHmiObject.Computer2 = value;
			}
	}

    /// <summary>
    /// Read-only, unlike ComputerNameOrIP below, which forwards writes to the device.
    /// </summary>
    public global::System.String ComputerName
    {
			get
			{
				return this.baseHmiObject.ComputerName;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String ComputerNameOrIP
    {
			get
			{
				return this.baseHmiObject.ComputerNameOrIP;
			}
			set
			{
				this.baseHmiObject.ComputerNameOrIP = value;
			}
	}

    /// <summary>
    /// The editor is named by an assembly-qualified string. The design-time host loads UISpinEditor
    /// only when it is needed, and this assembly needs no compile-time reference to it. Obsolete
    /// makes compiled uses warn, but reflection-based tools still find the property.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    [global::System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.Obsolete("Unused")]
    public global::System.UInt32 CPUFrontPanelPowersaveMode
    {
			get
			{
				return this.baseHmiObject.CPUFrontPanelPowersaveMode;
			}
			set
			{
				this.baseHmiObject.CPUFrontPanelPowersaveMode = value;
			}
	}

    /// <summary>
    /// Carries the same spin editor and Obsolete marking as CPUFrontPanelPowersaveMode, and
    /// forwards the same way.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    [global::System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.Obsolete("Unused")]
    public global::System.UInt32 CPUFrontPanelStandby
    {
			get
			{
				return this.baseHmiObject.CPUFrontPanelStandby;
			}
			set
			{
				this.baseHmiObject.CPUFrontPanelStandby = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean DataLogFast
    {
			get
			{
				return this.baseHmiObject.DataLogFast;
			}
			set
			{
				this.baseHmiObject.DataLogFast = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean DataLogSlow
    {
			get
			{
				return this.baseHmiObject.DataLogSlow;
			}
			set
			{
				this.baseHmiObject.DataLogSlow = value;
			}
	}

    /// <summary>
    /// UtcTypeConverter takes over how a PropertyGrid converts this DateTime to and from text. The
    /// getter itself returns the device's value unchanged.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute(typeof(global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceHmiInformationPropertyAccessAdapter))]
    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Automation.Basics.PeTypeConverter.UtcTypeConverter))]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.DateTime DateOfLastCompile
    {
			get
			{
				return this.baseHmiObject.DateOfLastCompile;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute(typeof(global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceHmiInformationPropertyAccessAdapter))]
    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Automation.Basics.PeTypeConverter.UtcTypeConverter))]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.DateTime DateOfLastTransfer
    {
			get
			{
				return this.baseHmiObject.DateOfLastTransfer;
			}
	}

    /// <summary>
    /// Carries NotClonedAttribute, unlike TransferMode, which sits later in the class.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.DeltaTransferModeEnum DeltaTransfer
    {
			get
			{
				return this.baseHmiObject.DeltaTransfer;
			}
			set
			{
				this.baseHmiObject.DeltaTransfer = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String DeviceApplicationType
    {
			get
			{
				return this.baseHmiObject.DeviceApplicationType;
			}
	}

    /// <summary>
    /// DeviceDefaultGateway, DeviceIpAddress and DeviceSubnetMask are Int64 values passed through
    /// exactly as the device reports them. The proxy does no formatting or range checks.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Int64 DeviceDefaultGateway
    {
			get
			{
				return this.baseHmiObject.DeviceDefaultGateway;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean DeviceDefaultGatewayUsed
    {
			get
			{
				return this.baseHmiObject.DeviceDefaultGatewayUsed;
			}
	}

    public global::System.Boolean DeviceInMigration
    {
			get
			{
				return this.baseHmiObject.DeviceInMigration;
			}
	}

    /// <summary>
    /// Read-write, with no category attribute, so a PropertyGrid lists it under its default
    /// heading, apart from the General properties.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Device.DeviceInterfaceInfo DeviceInterface
    {
		get
		{
			return this.baseHmiObject.DeviceInterface;
		}
		set
		{
			this.baseHmiObject.DeviceInterface = value;
		}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Int64 DeviceIpAddress
    {
			get
			{
				return this.baseHmiObject.DeviceIpAddress;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean DeviceIpSuiteViaOtherPath
    {
			get
			{
				return this.baseHmiObject.DeviceIpSuiteViaOtherPath;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String DeviceNoSConverted
    {
			get
			{
				return this.baseHmiObject.DeviceNoSConverted;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean DeviceNoSViaOtherPath
    {
			get
			{
				return this.baseHmiObject.DeviceNoSViaOtherPath;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Int64 DeviceSubnetMask
    {
			get
			{
				return this.baseHmiObject.DeviceSubnetMask;
			}
	}

    /// <summary>
    /// Get-only, yet it has both a converter and an editor attached, each resolved at design time.
    /// The editor is bound by its assembly-qualified name, in the same way as the spin editors
    /// above.
    /// </summary>
    [global::System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Device.ChangeDeviceEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Device.DeviceTypeTypeConverter))]
    public global::System.Type DeviceType
    {
			get
			{
				return this.baseHmiObject.DeviceType;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.UInt32 FailSafeAddress
    {
			get
			{
				return this.baseHmiObject.FailSafeAddress;
			}
	}

    /// <summary>
    /// FileTargetDir, PathToTargetOS and PreferredServer carry the same
    /// DeltaOnlineLoadRelevantAttribute arguments. Code that reads that attribute finds the three
    /// together.
    /// </summary>
    [Siemens.Welrator.Hmi.Device.DeviceProxies.DeltaOnlineLoadRelevantAttribute(true, false, false)]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String FileTargetDir
    {
			get
			{
				return this.baseHmiObject.FileTargetDir;
			}
			set
			{
				this.baseHmiObject.FileTargetDir = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute(typeof(global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceHmiInformationPropertyAccessAdapter))]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean FullTransfer
    {
			get
			{
				return this.baseHmiObject.FullTransfer;
			}
	}

    /// <summary>
    /// Returns the settings interface the device exposes. The handle form of the same settings is a
    /// separate property just below, shown through HmiObjectHandleTypeConverter.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Device.IHmiGraphXSettings GraphXSettings
    {
			get
			{
				return this.baseHmiObject.GraphXSettings;
			}
	}

    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle GraphXSettingsHandle
    {
			get
			{
				return this.baseHmiObject.GraphXSettingsHandle;
			}
	}

    /// <summary>
    /// HmiApplicationName and HmiStationName are get-only, yet carry NotClonedAttribute like
    /// several writable properties.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    public global::System.String HmiApplicationName
    {
			get
			{
				return this.baseHmiObject.HmiApplicationName;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    public global::System.String HmiStationName
    {
			get
			{
				return this.baseHmiObject.HmiStationName;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String HttpAddress
    {
			get
			{
				return this.baseHmiObject.HttpAddress;
			}
			set
			{
				this.baseHmiObject.HttpAddress = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String HttpUserName
    {
			get
			{
				return this.baseHmiObject.HttpUserName;
			}
			set
			{
				this.baseHmiObject.HttpUserName = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean HttpUseSSL
    {
			get
			{
				return this.baseHmiObject.HttpUseSSL;
			}
			set
			{
				this.baseHmiObject.HttpUseSSL = value;
			}
	}

    /// <summary>
    /// DefaultValue(false) lets design-time code such as a PropertyGrid treat a true value as
    /// non-default and show it in bold. The value itself always comes from the device.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(false)]
    public global::System.Boolean IsClientServerVersionsCompatible
    {
			get
			{
				return this.baseHmiObject.IsClientServerVersionsCompatible;
			}
	}

    public global::System.Boolean IsS7RtmInstalled
    {
			get
			{
				return this.baseHmiObject.IsS7RtmInstalled;
			}
	}

    public global::System.Boolean IsSingleLevelHmiStation
    {
			get
			{
				return this.baseHmiObject.IsSingleLevelHmiStation;
			}
	}

    public global::System.Boolean IsWinACMPInstalled
    {
			get
			{
				return this.baseHmiObject.IsWinACMPInstalled;
			}
	}

    public Siemens.Welrator.Hmi.Utah.Device.IHmiLanguageAndFontSettings LanguageAndFontSettings
    {
			get
			{
				return this.baseHmiObject.LanguageAndFontSettings;
			}
	}

    /// <summary>
    /// Browsable(true) states the component-model default explicitly. The property appears in a
    /// PropertyGrid exactly as the unmarked handle properties do.
    /// </summary>
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle LanguageAndFontSettingsHandle
    {
			get
			{
				return this.baseHmiObject.LanguageAndFontSettingsHandle;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute(typeof(global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceHmiInformationPropertyAccessAdapter))]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Int64 MemoryNeededAtRuntime
    {
			get
			{
				return this.baseHmiObject.MemoryNeededAtRuntime;
			}
	}

    public Siemens.Welrator.Hmi.Utah.Device.IHmiMobileSettings MobileSettings
    {
			get
			{
				return this.baseHmiObject.MobileSettings;
			}
	}

    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MobileSettingsHandle
    {
			get
			{
				return this.baseHmiObject.MobileSettingsHandle;
			}
	}

    /// <summary>
    /// MPIAddress, MPIRouter and MPIRouting forward without any cross-checks. Setting one has no
    /// effect on the others within this proxy.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String MPIAddress
    {
			get
			{
				return this.baseHmiObject.MPIAddress;
			}
			set
			{
				this.baseHmiObject.MPIAddress = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String MPIRouter
    {
			get
			{
				return this.baseHmiObject.MPIRouter;
			}
			set
			{
				this.baseHmiObject.MPIRouter = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean MPIRouting
    {
			get
			{
				return this.baseHmiObject.MPIRouting;
			}
			set
			{
				this.baseHmiObject.MPIRouting = value;
			}
	}

    /// <summary>
    /// MergableProperty(false) hides Name when several objects are selected together in a
    /// PropertyGrid, so one edit can never give many devices the same name.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    [global::System.ComponentModel.MergableProperty(false)]
    public global::System.String Name
    {
			get
			{
				return this.baseHmiObject.Name;
			}
			set
			{
				this.baseHmiObject.Name = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.NoExternalTimeSourceEnum NoExternalTimeSource
    {
			get
			{
				return this.baseHmiObject.NoExternalTimeSource;
			}
			set
			{
				this.baseHmiObject.NoExternalTimeSource = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapterAttribute(typeof(global::Siemens.Welrator.Hmi.Utah.Device.HmiDeviceHmiInformationPropertyAccessAdapter))]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Int32 NumberOfPowerTags
    {
			get
			{
				return this.baseHmiObject.NumberOfPowerTags;
			}
	}

    /// <summary>
    /// OverwritePassword and OverwriteRecipie are plain booleans with NotClonedAttribute. The proxy
    /// applies no interlock between them.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean OverwritePassword
    {
			get
			{
				return this.baseHmiObject.OverwritePassword;
			}
			set
			{
				this.baseHmiObject.OverwritePassword = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean OverwriteRecipie
    {
			get
			{
				return this.baseHmiObject.OverwriteRecipie;
			}
			set
			{
				this.baseHmiObject.OverwriteRecipie = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [Siemens.Welrator.Hmi.Device.DeviceProxies.DeltaOnlineLoadRelevantAttribute(true, false, false)]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String PathToTargetOS
    {
			get
			{
				return this.baseHmiObject.PathToTargetOS;
			}
			set
			{
				this.baseHmiObject.PathToTargetOS = value;
			}
	}

    /// <summary>
    /// DefaultValue(PreferredServerType.Auto) lets a PropertyGrid's reset restore Auto and show any
    /// other choice in bold. The editor is bound by name, like the ChangeDeviceEditor above.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(Siemens.Welrator.HwConfiguration.Hmi.Model.PreferredServerType.Auto)]
    [Siemens.Welrator.Hmi.Device.DeviceProxies.DeltaOnlineLoadRelevantAttribute(true, false, false)]
    [global::System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceMultiRadioButtonEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(global::System.Drawing.Design.UITypeEditor))]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.PreferredServerType PreferredServer
    {
			get
			{
				return this.baseHmiObject.PreferredServer;
			}
			set
			{
				this.baseHmiObject.PreferredServer = value;
			}
	}

    /// <summary>
    /// The 0 to 10000 bound lives only in RangeAttribute. This setter forwards any Int32, for
    /// example -5 or 20000, unchanged, so enforcement depends on whatever reads the attribute or on
    /// the device.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute(MinValue = 0, MaxValue = 10000)]
    public global::System.Int32 RegularlyMinutes
    {
			get
			{
				return this.baseHmiObject.RegularlyMinutes;
			}
			set
			{
				this.baseHmiObject.RegularlyMinutes = value;
			}
	}

    /// <summary>
    /// Obsolete with a message makes any compiled use warn with that text. Reads still reach the
    /// device.
    /// </summary>
    [global::System.Obsolete("use runtime instead")]
    public global::System.String RuntimeCompilerFamily
    {
			get
			{
				return this.baseHmiObject.RuntimeCompilerFamily;
			}
	}

    /// <summary>
    /// Like the other settings interfaces, it is get-only and returned as the device hands it out.
    /// Changes go through the returned object, not through a setter here.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Device.IHmiRuntimeSettings RuntimeSettings
    {
			get
			{
				return this.baseHmiObject.RuntimeSettings;
			}
	}

    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RuntimeSettingsHandle
    {
			get
			{
				return this.baseHmiObject.RuntimeSettingsHandle;
			}
	}

    /// <summary>
    /// ScriptingCHeaderPaths and ScriptingFullPCHFileName are get-only strings with no category,
    /// passed through from the device as they are.
    /// </summary>
    public global::System.String ScriptingCHeaderPaths
    {
			get
			{
				return this.baseHmiObject.ScriptingCHeaderPaths;
			}
	}

    public global::System.String ScriptingFullPCHFileName
    {
			get
			{
				return this.baseHmiObject.ScriptingFullPCHFileName;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.SendOnceEnum SendOnce
    {
			get
			{
				return this.baseHmiObject.SendOnce;
			}
			set
			{
				this.baseHmiObject.SendOnce = value;
			}
	}

    /// <summary>
    /// Takes its values from SerialBaudRateEnum, so a PropertyGrid offers only that enum's members.
    /// The port itself is the free-text SerialPort below.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.SerialBaudRateEnum SerialBaudRate
    {
			get
			{
				return this.baseHmiObject.SerialBaudRate;
			}
			set
			{
				this.baseHmiObject.SerialBaudRate = value;
			}
	}

    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String SerialPort
    {
			get
			{
				return this.baseHmiObject.SerialPort;
			}
			set
			{
				this.baseHmiObject.SerialPort = value;
			}
	}

    /// <summary>
    /// DefaultValue(null) makes a PropertyGrid treat a missing server handle as the default state
    /// and any assigned handle as a change.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    [global::System.ComponentModel.DefaultValue(null)]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Server
    {
			get
			{
				return this.baseHmiObject.Server;
			}
	}

    public Siemens.Welrator.Hmi.Utah.Device.IHmiStyleAndThemeSettings StyleAndThemeSettings
    {
			get
			{
				return this.baseHmiObject.StyleAndThemeSettings;
			}
	}

    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle StyleAndThemeSettingsHandle
    {
			get
			{
				return this.baseHmiObject.StyleAndThemeSettingsHandle;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.String SymbolicName
    {
			get
			{
				return this.baseHmiObject.SymbolicName;
			}
			set
			{
				this.baseHmiObject.SymbolicName = value;
			}
	}

    /// <summary>
    /// Carries the same NotCloned and General attributes as SymbolicName, and is forwarded
    /// independently of it.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean SymbolicNameOfAccessPoints
    {
			get
			{
				return this.baseHmiObject.SymbolicNameOfAccessPoints;
			}
			set
			{
				this.baseHmiObject.SymbolicNameOfAccessPoints = value;
			}
	}

    /// <summary>
    /// Paired with TagSettingsHandle below, following the same pattern as the GraphX, mobile,
    /// runtime and style settings pairs.
    /// </summary>
    public Siemens.Welrator.Hmi.Utah.Device.IHmiTagSettings TagSettings
    {
			get
			{
				return this.baseHmiObject.TagSettings;
			}
	}

    [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TagSettingsHandle
    {
			get
			{
				return this.baseHmiObject.TagSettingsHandle;
			}
	}

    /// <summary>
    /// TimeDisplay and TimeFormatting both carry NotClonedAttribute and forward their enum values
    /// to the device unchanged.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum TimeDisplay
    {
			get
			{
				return this.baseHmiObject.TimeDisplay;
			}
			set
			{
				this.baseHmiObject.TimeDisplay = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum TimeFormatting
    {
			get
			{
				return this.baseHmiObject.TimeFormatting;
			}
			set
			{
				this.baseHmiObject.TimeFormatting = value;
			}
	}

    /// <summary>
    /// Unlike DeltaTransfer, it is not marked NotCloned, so code that filters on that attribute
    /// keeps it.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum TransferMode
    {
			get
			{
				return this.baseHmiObject.TransferMode;
			}
			set
			{
				this.baseHmiObject.TransferMode = value;
			}
	}

    /// <summary>
    /// A plain forwarded boolean in the General category with no NotClonedAttribute, unlike the two
    /// bus flags that follow.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean UseDeviceAddress
    {
			get
			{
				return this.baseHmiObject.UseDeviceAddress;
			}
			set
			{
				this.baseHmiObject.UseDeviceAddress = value;
			}
	}

    /// <summary>
    /// ViaSystemBus and ViaTerminalBus are separate booleans. The proxy lets both be set or both be
    /// cleared, and any rule linking them belongs to the device.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean ViaSystemBus
    {
			get
			{
				return this.baseHmiObject.ViaSystemBus;
			}
			set
			{
				this.baseHmiObject.ViaSystemBus = value;
			}
	}

    [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
    [global::System.ComponentModel.CategoryAttribute("General")]
    public global::System.Boolean ViaTerminalBus
    {
			get
			{
				return this.baseHmiObject.ViaTerminalBus;
			}
			set
			{
				this.baseHmiObject.ViaTerminalBus = value;
			}
	}
}
}
