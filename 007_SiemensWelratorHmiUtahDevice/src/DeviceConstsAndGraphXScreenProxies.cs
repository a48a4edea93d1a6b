/*
 * Pairs a device name constant and a fixed table of type keys and device name strings with three
 * proxy classes that wrap screen, screen item and .NET screen item objects. Each proxy passes its
 * wrapped object to the DeviceProxyIPropertyTable base as an IPropertyTable and also keeps its own
 * typed reference, which the constructor and the BaseHmiObject setter keep in step. The proxies'
 * property getters and setters forward straight to that typed reference, so a proxy holds no
 * property values of its own. Each proxy's static GetTargetType registers the wrapped type's full
 * name with TypeResolver on its first call and resolves that name on every call. The screen proxy
 * also exposes static window frame settings and a frame color set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device.DeviceManagers;
using Siemens.Welrator.Hmi.Utah.Common.Base.Filter;
using Siemens.Welrator.Hmi.Utah.Device.GraphX.Managers.Scan;
using Siemens.Welrator.Hmi.PL.GraphX.Renderer;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// Static holder for this device's name and the type-key table; being static, it needs no
	/// instance and its values are fixed once the type is initialized.
	/// </summary>
	public static class DeviceConsts
	{
		/// <summary>
		/// A const string is compiled into each caller as a literal, so code built against an older
		/// value keeps that value until it is rebuilt; the same string also appears as the second
		/// column of several table rows.
		/// </summary>
		public const string s_FullDeviceName = "KTP900BasicPlusPN_PE1305";
		/// <summary>
		/// Each row is a pair: column 0 is a type key and column 1 is a device name string. For
		/// example, the row for "GraphX_HmiScreen" holds "KTP900BasicPlusPN_PE1305" at [row, 1].
		/// The array has no index, so a lookup walks rows 0 to GetLength(0) - 1 and compares column
		/// 0. Device names repeat across many rows. The trailing comma after the last row is legal
		/// initializer syntax and adds no row.
		/// </summary>
		public static readonly string[,] s_TypeToAssemblyMap = new string[,]{
            { "Alarm_HmiAlarmClass", "KTP700BasicPlusPN_PE1402" },
            { "Alarm_HmiAlarmGroup", "KTP1200BasicPlusPN_PE1711" },
            { "Alarm_HmiAlarmSettings", "KTP1200BasicPlusPN_PE1610" },
            { "Alarm_HmiAnalogAlarm", "KTP1200BasicPlusPN_PE1610" },
            { "Alarm_HmiAnalogAlarmLimit", "KTP1200BasicPlusPN_PE1610" },
            { "Alarm_HmiDiscreteAlarm", "KTP1200BasicPlusPN_PE1610" },
            { "Alarm_HmiSystemEvent", "KTP1200BasicPlusPN_PE1610" },
            { "Logging_HmiAlarmLog", "KTP1200BasicPlusDP_PE1305" },
            { "Logging_HmiDataLog", "KTP1200BasicPlusDP_PE1305" },
            { "Logging_HmiDataLoggingTag", "KTP1200BasicPlusDP_PE1305" },
            { "Communication_HmiAreaPointer", "KTP900BasicPlusPN_PE1305" },
            { "Communication_HmiConnection", "KTP700BasicPlusPN_PE1402" },
            { "Alarm_AlarmIndicator", "KTP700BasicPlusPN_PE1402" },
            { "Alarm_AlarmView", "KTP900BasicPlusPN_PE1305" },
            { "Alarm_AlarmWindow", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_Controls_SysDiagControl", "KTP900BasicPlusPN_PE1305" },
            { "Cycles_HmiCycle", "KTP1200BasicPlusPN_PE1610" },
            { "Device_HmiDevice", "KTP900BasicPlusPN_PE1305" },
            { "Device_HmiRuntimeSettings", "KTP700BasicPlusPN_PE1402" },
            { "Device_HmiStyleAndThemeSettings", "KTP1200BasicPlusDP_PE1305" },
            { "FolderFilter", "KTP1200BasicPlusDP_PE1711" },
            { "Globalization_AlarmTC", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_AlarmClass01", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_AlarmClass02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_AnalogAlarmText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_AViewCHeader", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_DiscreteAlarmText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_EventText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_GroupText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_InfoText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_AlarmTC_UserAlarmText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_CommonDataAlarmClassTC", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_CommonDataTextListTC", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMICommentTC", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HmiFontList", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HmiLanguageAndFontSettings", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_Curve", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_FreeText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_InfoHelpRecipe", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_MTB", "KTP700BasicPlusPN_PE1402" },
            { "Globalization_HMIRuntimeTC_Recipe01", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_Recipe02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_Recipe03", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_RTSecurity", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_RTSecurity02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_Tag", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_Tag02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_TextList", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_UserArchive", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIRuntimeTC_Wireless", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_ContainerPlainText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_ForeignControl", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_FormattedText01", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_FormattedText02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_FormattedText03", "KTP1200BasicPlusDP_PE1305" },
            { "Globalization_HMIScreenTC_InfoHelpScreen01", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_InfoHelpScreen02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_MultiLineEditFieldText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_NCPartProgramView", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText01", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText03", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText04", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText05", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText06", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText07", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText08", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText09", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_RuntimeText10", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen01", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen02", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen03", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen04", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen05", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen06", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen07", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen08", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen09", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen10", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen11", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Screen12", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_TextFieldText", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMIScreenTC_Unit", "KTP1200BasicPlusPN_PE1711" },
            { "Globalization_HMISystemEventTC", "KTP1200BasicPlusPN_PE1711" },
            { "Modules_ScreenModules_HmiPropertyInterfaceCategory", "KTP1200BasicPlusDP_PE1305" },
            { "Modules_ScreenModules_HmiPropertyInterfaceProperty", "KTP700BasicPlusPN_PE1402" },
            { "Modules_ScreenModules_HmiPropertyInterfaceStructureMember", "KTP1200BasicPlusDP_PE1305" },
            { "Modules_ScreenModules_HmiScreenModuleVersion", "KTP700BasicPlusPN_PE1402" },
            { "Modules_ScreenModules_Design_ScreenModuleEditorView", "KTP1200BasicPlusDP_PE1305" },
            { "Recipe_HmiRecipe", "KTP1200BasicPlusDP_PE1305" },
            { "Recipe_HmiRecipeData", "KTP1200BasicPlusPN_PE1711" },
            { "Recipe_HmiRecipeEntry", "KTP700BasicPlusPN_PE1501" },
            { "RTSecurity_HmiRTAuthorization", "KTP1200BasicPlusPN_PE1711" },
            { "RTSecurity_HmiRTGroup", "KTP1200BasicPlusPN_PE1711" },
            { "RTSecurity_HmiRTSecuritySettings", "KTP700BasicPlusPN_PE1402" },
            { "RTSecurity_HmiRTUser", "KTP700BasicPlusPN_PE1402" },
            { "Scheduler_HmiJob", "KTP1200BasicPlusPN_PE1711" },
            { "GraphX_HmiDotNetScreenItem", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_HmiGraphXSettings", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_HmiScreen", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_HmiScreenItem", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_Bar", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_Switch", "KTP400BasicPlusPN_PE1305" },
            { "GraphX_RecipeView", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_TrendView", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_UserView", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_Circle", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_Ellipse", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_Line", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_Rectangle", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_Button", "KTP400BasicPlusPN_PE1305" },
            { "GraphX_DateTimeField", "KTP900BasicPlusPN_PE1305" },
            { "GraphX_GraphicIOField", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_GraphicView", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_IOField", "KTP400BasicPlusPN_PE1305" },
            { "GraphX_SymbolicIOField", "KTP400BasicPlusPN_PE1305" },
            { "GraphX_TextField", "KTP400BasicPlusPN_PE1305" },
            { "GraphX_GlobalElementsView", "KTP1200BasicPlusPN_PE1402" },
            { "GraphX_Group", "KTP700BasicPlusPN_PE1402" },
            { "GraphX_PreviewScreen", "KTP700BasicPlusPN_PE1402" },
            { "GraphX_ScreenView", "KTP1200BasicPlusDP_PE1305" },
            { "GraphX_Softkey", "KTP700BasicPlusPN_PE1402" },
            { "GraphX_Template", "KTP700BasicPlusPN_PE1402" },
            { "Scripting_HmiFunctionList", "KTP900BasicPlusPN_PE1305" },
            { "Scripting_HmiSystemFunction", "KTP1200BasicPlusDP_PE1305" },
            { "Tag_HmiMultiplexEntry", "KTP1200BasicPlusPN_PE1711" },
            { "Tag_HmiTag", "KTP1200BasicPlusDP_PE1305" },
            { "Tag_HmiTagSettings", "KTP1200BasicPlusPN_PE1711" },
            { "TextAndGraphicLists_HmiGraphicList", "KTP1200BasicPlusDP_PE1305" },
            { "TextAndGraphicLists_HmiGraphicListEntry", "KTP1200BasicPlusDP_PE1305" },
            { "TextAndGraphicLists_HmiTextList", "KTP1200BasicPlusDP_PE1305" },
            { "TextAndGraphicLists_HmiTextListEntry", "KTP1200BasicPlusDP_PE1305" },
            { "Curve_HmiCurve", "KTP900BasicPlusPN_PE1305" },
            { "Curve_HmiTrendViewCurve", "KTP1200BasicPlusDP_PE1305" },

        };
	}
	
	/// <summary>
	/// Proxy for a screen item object. DefaultMember("Item") marks Item as the default member for
	/// reflection-based callers, such as Type.GetDefaultMembers and late binding. Every instance
	/// property below reads or writes the wrapped object through baseHmiObject.
	/// </summary>
	[NoReplace]
	[DefaultMember("Item")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem : DeviceProxyIPropertyTable
	{
		/// <summary>
		/// Typed copy of the wrapped object, set by the constructor and the BaseHmiObject setter.
		/// Every forwarding member dereferences it, so while it is null any of them throws
		/// NullReferenceException.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem baseHmiObject;
		
		/// <summary>
		/// The argument goes to the base as an IPropertyTable; a non-null object that does not
		/// implement it throws InvalidCastException before the typed field is assigned. A null
		/// argument passes the cast and leaves both the base and the field holding null.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem( Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem BaseHmiObject ) : base((IPropertyTable)BaseHmiObject)
		{
			baseHmiObject = BaseHmiObject;
		}
		
		/// <summary>
		/// Reads come from the base class's copy rather than the typed field; the two stay equal
		/// only while every write goes through the setter below.
		/// </summary>
		public override IHmiObject BaseHmiObject { 
			get { 
				return base.BaseHmiObject; 
			}

			// Writes the base first, then the typed field with "as". A value that is not an
			// HmiScreenItem therefore leaves the base holding the object while baseHmiObject
			// becomes null, and the forwarding properties then throw.
			set {
				base.BaseHmiObject = (IHmiObject)value;
				baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem;
			}
		}
		/// <summary>
		/// Factory for a fresh proxy of this same class around another object. Unlike the setter,
		/// it uses a direct cast, so an object of the wrong type throws InvalidCastException here
		/// instead of giving a proxy with a null field.
		/// </summary>
		public override IHmiDeviceProxy CreateProxy( IHmiObject hmiObject )
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem( (Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)hmiObject );
		}
		
		/// <summary>
		/// Static fields belong to their declaring class, so each proxy class keeps its own flag
		/// and registers its own type once per application domain.
		/// </summary>
		static bool IsNotRegistered = true;
		public static Type GetTargetType( )
		{
			// Registration runs only on the first call and must come before Resolve on that call.
			// A second call finds the flag false, skips straight to Resolve and gets the type
			// under the same full name.
			if (IsNotRegistered) {
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
				IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem");
		}
		
		/// <summary>
		/// Browsable(false) hides the property from PropertyGrid-style editors; the value is still
		/// readable in code and is read from the wrapped object on each access.
		/// </summary>
		[Browsable(false)]
		[NotCloned]
		public HmiObjectHandle ES2RTGetNextItem {
			get{
				return baseHmiObject.ES2RTGetNextItem;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public HmiObjectHandle ES2RTGetPreviousItem {
			get{
				return baseHmiObject.ES2RTGetPreviousItem;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public IList<HmiObjectHandle> ES2RTHmiScreenItems {
			get{
				return baseHmiObject.ES2RTHmiScreenItems;
			}
		}
		
		/// <summary>
		/// DefaultValue(true) is only metadata for designers and serializers, which use it to
		/// decide whether the value differs from the default. It does not supply a value: the
		/// getter always returns whatever the wrapped object reports.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(true)]
		[NotCloned]
		public bool ES2RTIsDynamicDisabled {
			get{
				return baseHmiObject.ES2RTIsDynamicDisabled;
			}
		}
		
		/// <summary>
		/// Read-write pass-through: the set stores into the wrapped object at once, so the change
		/// is visible to anything else holding that object.
		/// </summary>
		public string HmiSubType {
			get{
				return baseHmiObject.HmiSubType;
			}
			set{
				baseHmiObject.HmiSubType = value;
			}
		}
		
		public ICollection Names {
			get{
				return baseHmiObject.Names;
			}
		}
		
		/// <summary>
		/// Casts the typed field to the concrete HmiObject class to reach its Proxy member. A
		/// wrapped object of another class throws InvalidCastException, and a null field throws
		/// NullReferenceException.
		/// </summary>
		public IHmiObject Proxy {
			get{
				return ((HmiObject)baseHmiObject).Proxy;
			}
		}
		
		[Browsable(false)]
		public HmiObjectHandle RDPContainer {
			get{
				return baseHmiObject.RDPContainer;
			}
		}
		
		public bool ShouldSuspendEventsOnDeviceChange {
			get{
				return baseHmiObject.ShouldSuspendEventsOnDeviceChange;
			}
		}
		/// <summary>
		/// Static and always null, so callers that read it must handle a missing table.
		/// </summary>
		public static Hashtable ES2RT_Event {
			get{
				return null;
			}
		}
	}
	
	/// <summary>
	/// Proxy for a .NET screen item. It follows the same pattern as the screen item proxy: typed
	/// field kept in step by the constructor and setter, a casting CreateProxy, and one-time type
	/// registration. It carries neither the NoReplace nor the DefaultMember attribute.
	/// </summary>
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem : DeviceProxyIPropertyTable
	{
		/// <summary>
		/// Typed copy of the wrapped object; the constructor and the BaseHmiObject setter keep it
		/// equal to the base's reference, and a null here makes every forwarder throw.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem baseHmiObject;
		
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem( Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem BaseHmiObject ) : base((IPropertyTable)BaseHmiObject)
		{
			baseHmiObject = BaseHmiObject;
		}
		
		public override IHmiObject BaseHmiObject { 
			get { 
				return base.BaseHmiObject; 
			}

			set {
				base.BaseHmiObject = (IHmiObject)value;
				// As with the other proxies, a value of another type leaves this field null while
				// the base still holds the object.
				baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem;
			}
		}
		public override IHmiDeviceProxy CreateProxy( IHmiObject hmiObject )
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem( (Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem)hmiObject );
		}
		
		static bool IsNotRegistered = true;
		/// <summary>
		/// The first call registers the full type name with TypeResolver and clears the flag; every
		/// call, including the first, returns TypeResolver.Resolve for that name.
		/// </summary>
		public static Type GetTargetType( )
		{
			if (IsNotRegistered) {
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
				IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem");
		}
		
		/// <summary>
		/// Reads AllowedActions through an HmiScreenItem view of the wrapped object. The cast
		/// throws InvalidCastException at run time if that object is not an HmiScreenItem.
		/// </summary>
		public Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType AllowedActions {
			get{
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)baseHmiObject).AllowedActions;
			}
		}
		
		/// <summary>
		/// Read-only pass-throughs follow: none of them has a setter, so values are read from the
		/// wrapped object each time and never cached.
		/// </summary>
		public string ES2RTChangedPropertyNames {
			get{
				return baseHmiObject.ES2RTChangedPropertyNames;
			}
		}
		
		public Type ES2RTContainedType {
			get{
				return baseHmiObject.ES2RTContainedType;
			}
		}
		
		public string ES2RTTypeAssemblyFullName {
			get{
				return baseHmiObject.ES2RTTypeAssemblyFullName;
			}
		}
		
		public string ES2RTTypeFullName {
			get{
				return baseHmiObject.ES2RTTypeFullName;
			}
		}
		
		public string ES2RTTypeModuleName {
			get{
				return baseHmiObject.ES2RTTypeModuleName;
			}
		}
		/// <summary>
		/// Both flags are static and constant true for this proxy class; callers read them from the
		/// class, not from an instance.
		/// </summary>
		public static bool AllowUnknownProperties {
			get{
				return true;
			}
		}
		public static bool DontValidAllowUnknownProperties {
			get{
				return true;
			}
		}
		/// <summary>
		/// Static and always null, like its counterpart on the screen item proxy.
		/// </summary>
		public static Hashtable ES2RT_Event {
			get{
				return null;
			}
		}
	}
	
	/// <summary>
	/// Proxy for a screen object. Besides forwarding instance properties to baseHmiObject, it
	/// exposes class-level window frame settings that do not depend on any wrapped screen.
	/// </summary>
	[DefaultMember("Item")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen : DeviceProxyIPropertyTable
	{
		/// <summary>
		/// Typed copy of the wrapped screen, set by the constructor and the BaseHmiObject setter; a
		/// null here makes every forwarder below throw.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen baseHmiObject;
		
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen( Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen BaseHmiObject ) : base((IPropertyTable)BaseHmiObject)
		{
			baseHmiObject = BaseHmiObject;
		}
		
		public override IHmiObject BaseHmiObject { 
			get { 
				return base.BaseHmiObject; 
			}

			set {
				base.BaseHmiObject = (IHmiObject)value;
				// "as" yields null for a value that is not an HmiScreen, while the base keeps the
				// value.
				baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen;
			}
		}
		public override IHmiDeviceProxy CreateProxy( IHmiObject hmiObject )
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen( (Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)hmiObject );
		}
		
		static bool IsNotRegistered = true;
		/// <summary>
		/// The first call registers the full type name; later calls skip registration and only
		/// resolve it.
		/// </summary>
		public static Type GetTargetType( )
		{
			if (IsNotRegistered) {
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
				IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen");
		}
		
		/// <summary>
		/// Read-write pass-through: the setter stores straight into the wrapped screen with no
		/// check of its own.
		/// </summary>
		[Browsable(false)]
		[NotCloned]
		public string DynamicPreCode {
			get{
				return baseHmiObject.DynamicPreCode;
			}
			set{
				baseHmiObject.DynamicPreCode = value;
			}
		}
		
		/// <summary>
		/// Returns the screen's own collection object, so it is not a snapshot taken at the time of
		/// the call.
		/// </summary>
		[Browsable(false)]
		[NotCloned]
		public IGetHmiCollection ES2RTDynamicVBScripts {
			get{
				return baseHmiObject.ES2RTDynamicVBScripts;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public IGetHmiCollection ES2RTEventsVBScripts {
			get{
				return baseHmiObject.ES2RTEventsVBScripts;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public HmiObjectHandle ES2RTGetFirstItem {
			get{
				return baseHmiObject.ES2RTGetFirstItem;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public IList<HmiObjectHandle> ES2RTGetFirstItems {
			get{
				return baseHmiObject.ES2RTGetFirstItems;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public IList<HmiObjectHandle> ES2RTLayerBlob {
			get{
				return baseHmiObject.ES2RTLayerBlob;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public IList<HmiObjectHandle> ES2RTSoftkeys {
			get{
				return baseHmiObject.ES2RTSoftkeys;
			}
		}
		
		[Browsable(false)]
		[NotCloned]
		public string EventPreCode {
			get{
				return baseHmiObject.EventPreCode;
			}
			set{
				baseHmiObject.EventPreCode = value;
			}
		}
		
		[Browsable(false)]
		public bool HasOverview {
			get{
				return baseHmiObject.HasOverview;
			}
		}
		
		[Browsable(false)]
		public string HmiSubType {
			get{
				return baseHmiObject.HmiSubType;
			}
			set{
				baseHmiObject.HmiSubType = value;
			}
		}
		
		[Browsable(false)]
		public ICollection Names {
			get{
				return baseHmiObject.Names;
			}
		}
		
		[Browsable(false)]
		public HmiObjectHandle RDPContainer {
			get{
				return baseHmiObject.RDPContainer;
			}
		}
		
		static string s_DisableItemsOnDevice = "";
		public static string DisableItemsOnDevice {
			get{
				return s_DisableItemsOnDevice;
			}
		}
		
		/// <summary>
		/// Static, so every screen proxy reports the same frame type, Advanced, whatever screen it
		/// wraps.
		/// </summary>
		static WindowFrameType s_WindowFrameType = WindowFrameType.Advanced;
		public static WindowFrameType WindowFrameType
		{
			get { 
				return s_WindowFrameType;
			}
		}
		/// <summary>
		/// Both metric flags are constant false for this class.
		/// </summary>
		public static bool WindowFrameUsesSystemCaptionFont
		{
			get { return false; }
		}
		public static bool WindowFrameUsesCloseButtonMetricHeight
		{
			get { return false; }
		}
		
		public static Hashtable ES2RT_Event {
			get{
				return null;
			}
		}

        /// <summary>
        /// Returns the shared static dictionary itself, typed as IDictionary. Every caller gets the
        /// same instance, so a change made through it is seen by all callers.
        /// </summary>
        public static IDictionary<WindowFrameColor, Color> WindowFrameColorSet
        {
            get
            {
                return s_WindowFrameColorSet;
            }
        }

		/// <summary>
		/// Static field initializers run when the type is initialized, before any static property
		/// can be read, so the getter above never sees this field unset even though it is declared
		/// later. The capacity of 14 matches the 14 entries. The collection initializer calls Add
		/// for each pair, which throws ArgumentException on a duplicate key, so keys must stay
		/// distinct. FromArgb with three arguments gives an opaque color, with alpha 255, while
		/// Transparent has alpha 0. Reading a key not in this list through the indexer throws
		/// KeyNotFoundException; TryGetValue returns false instead.
		/// </summary>
		static Dictionary<WindowFrameColor, Color> s_WindowFrameColorSet = new Dictionary<WindowFrameColor, Color>( 14 ){

			{ WindowFrameColor.FrameActiveBackgroundColor, Color.FromArgb( 244, 244, 245 ) },
			{ WindowFrameColor.FrameActiveBackgroundBorderColor, Color.Transparent },
			{ WindowFrameColor.FrameInactiveBackgroundColor, Color.Transparent },
			{ WindowFrameColor.FrameInactiveBackgroundBorderColor, Color.Transparent },
			{ WindowFrameColor.FrameHighlightBackgroundColor, Color.Transparent },
			{ WindowFrameColor.FrameHighlightBackgroundBorderColor, Color.Transparent },
			{ WindowFrameColor.FrameHighlightActiveBackgroundColor, Color.Transparent },
			{ WindowFrameColor.FrameActiveBackgroundUpperSideColor, Color.White },
			{ WindowFrameColor.FrameActiveBackgroundLowerSideColor, Color.Transparent },
			{ WindowFrameColor.FrameInactiveBackgroundUpperSideColor, Color.Transparent },
			{ WindowFrameColor.FrameActiveCaptionTextColor, Color.FromArgb( 19, 25, 44 ) },
			{ WindowFrameColor.CloseButtonBackgroundColor, Color.Transparent },
			{ WindowFrameColor.CloseButtonFocusedBackgroundColor, Color.Transparent },
			{ WindowFrameColor.CloseButtonFocusedBackgroundColorAlt, Color.FromArgb( 28, 31, 48 ) },

		};
	}
}
