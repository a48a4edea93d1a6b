/*
 * Wraps an HmiScreen for device-side code. The constructor and the BaseHmiObject setter keep a
 * typed reference beside the base class's, and each instance property forwards a get or set
 * straight to it, with no caching in the proxy. GetTargetType registers the screen's type name
 * with TypeResolver on its first call and resolves it on every call, and CreateProxy builds a new
 * proxy around another HmiScreen. Static members hold per-type window-frame settings, a colour
 * table and a frame type, which every proxy instance shares. Most instance properties are marked
 * Browsable(false), which keeps them out of property-grid style designers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    #region DeviceProxy

    /// <summary>
    /// DefaultMember names Item as the member that reflection callers such as
    /// Type.GetDefaultMembers, or InvokeMember with an empty name, resolve to.
    /// </summary>
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen : DeviceProxyIPropertyTable
    {
        private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen baseHmiObject;
        
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen(Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen BaseHmiObject) : base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get { return base.BaseHmiObject; }
            set
            {
                base.BaseHmiObject = value;
                // A value that is not an HmiScreen leaves the typed field null while the base
                // still holds the value, so the forwarding properties below need an HmiScreen to
                // be assigned here.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // This is a direct cast, so a non-HmiScreen argument throws InvalidCastException
            // rather than building a proxy whose typed field is null.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)hmiObject);
        }
        
        /// <summary>
        /// There is one flag for the whole type, so RegisterType runs on the first GetTargetType
        /// call only, and later calls just resolve.
        /// </summary>
        private static bool IsNotRegistered = true;

        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen");
        }
		
		/// <summary>
		/// The field is private and never assigned elsewhere in this class, so DisableItemsOnDevice
		/// always returns its initializer.
		/// </summary>
		private static string s_DisableItemsOnDevice = "";
		public static string DisableItemsOnDevice { get { return s_DisableItemsOnDevice; } }
		public static System.Collections.Hashtable ES2RT_Event { get { return null;} }
		/// <summary>
		/// The table has fourteen entries. ButtonFaceColor, ButtonFaceColorPressed, ButtonTextColor
		/// and SelectedButtonFaceColor are opaque, and the other ten are Transparent. Looking up an
		/// unlisted WindowFrameColor with the indexer throws KeyNotFoundException.
		/// </summary>
		private static IDictionary<Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor, System.Drawing.Color> s_WindowFrameColorSet = new System.Collections.Generic.Dictionary<Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor, System.Drawing.Color>() {{Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColor, System.Drawing.Color.FromArgb(244, 244, 245)}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorAlarm, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorAlarmHover, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorCritical, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorCriticalHover, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorNew, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorNewHover, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorPressed, System.Drawing.Color.White}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorRequest, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonFaceColorRequestHover, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonTextColor, System.Drawing.Color.FromArgb(19, 25, 44)}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.EmptyArea, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.FrameColor, System.Drawing.Color.Transparent}, {Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.SelectedButtonFaceColor, System.Drawing.Color.FromArgb(28, 31, 48)}};
        /// <summary>
        /// Returns the shared dictionary itself, so a change one caller makes through it is seen by
        /// every proxy of this type.
        /// </summary>
        public static IDictionary<Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor, System.Drawing.Color> WindowFrameColorSet { get { return s_WindowFrameColorSet; } }
		private static Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType s_WindowFrameType = Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType.SoftkeyBar;
		public static Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType WindowFrameType { get { return s_WindowFrameType; } }
		/// <summary>
		/// Both flags are constant: false for close-button metric height and true for the system
		/// caption font.
		/// </summary>
		public static bool WindowFrameUsesCloseButtonMetricHeight { get { return false;} }
		public static bool WindowFrameUsesSystemCaptionFont { get { return true;} }
		
		/// <summary>
		/// Reads and writes go straight to the wrapped screen, so the value set here is what the
		/// screen itself holds; EventPreCode below works the same way.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public string DynamicPreCode
{
	get
	{
		return this.baseHmiObject.DynamicPreCode;
	}
	set
	{
		this.baseHmiObject.DynamicPreCode = value;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection ES2RTDynamicVBScripts
{
	get
	{
		return this.baseHmiObject.ES2RTDynamicVBScripts;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection ES2RTEventsVBScripts
{
	get
	{
		return this.baseHmiObject.ES2RTEventsVBScripts;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetFirstItem
{
	get
	{
		return this.baseHmiObject.ES2RTGetFirstItem;
	}
}
/// <summary>
/// The ES2RT handle and list properties hand back whatever the wrapped screen returns; the proxy
/// adds no copy of its own.
/// </summary>
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTGetFirstItems
{
	get
	{
		return this.baseHmiObject.ES2RTGetFirstItems;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTLayerBlob
{
	get
	{
		return this.baseHmiObject.ES2RTLayerBlob;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTSoftkeys
{
	get
	{
		return this.baseHmiObject.ES2RTSoftkeys;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public string EventPreCode
{
	get
	{
		return this.baseHmiObject.EventPreCode;
	}
	set
	{
		this.baseHmiObject.EventPreCode = value;
	}
}
[Browsable(false)]
public bool HasOverview
{
	get
	{
		return this.baseHmiObject.HasOverview;
	}
}
[Browsable(false)]
public string HmiSubType
{
	get
	{
		return this.baseHmiObject.HmiSubType;
	}
	set
	{
		this.baseHmiObject.HmiSubType = value;
	}
}
[Browsable(false)]
public System.Collections.ICollection Names
{
	get
	{
		return this.baseHmiObject.Names;
	}
}
/// <summary>
/// The handle is fetched from the wrapped screen on each get and is not stored in the proxy.
/// </summary>
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RDPContainer
{
	get
	{
		return this.baseHmiObject.RDPContainer;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.GraphX.ISoftkeyHotkeyService SoftkeyHotkeyService
{
	get
	{
		return this.baseHmiObject.SoftkeyHotkeyService;
	}
}
    }
    #endregion
}
