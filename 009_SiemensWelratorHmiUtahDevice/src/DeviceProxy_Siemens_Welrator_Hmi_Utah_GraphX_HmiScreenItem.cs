/*
 * Wraps an HmiScreenItem for device-side code. A typed reference is kept in step with the base
 * class's by the constructor and the BaseHmiObject setter, and the instance properties forward to
 * it. GetTargetType registers the type name with TypeResolver once before resolving it. Navigation
 * handles, such as the next item, the previous item and the contained item list, are read from the
 * wrapped item on each access and never stored.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    #region DeviceProxy

    [DefaultMember("Item")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.NoReplaceAttribute]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem : DeviceProxyIPropertyTable
    {
        private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem baseHmiObject;
        
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem(Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem BaseHmiObject) : base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get { return base.BaseHmiObject; }
            set
            {
                base.BaseHmiObject = value;
                // A non-HmiScreenItem value leaves the typed field null while the base keeps it,
                // so every forwarding getter below depends on an HmiScreenItem having been
                // assigned.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // This is a direct cast, so a wrong type throws InvalidCastException instead of
            // producing a proxy.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)hmiObject);
        }
        
        private static bool IsNotRegistered = true;

        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem");
        }
		
		public static System.Collections.Hashtable ES2RT_Event { get { return null;} }
		
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetNextItem
{
	get
	{
		return this.baseHmiObject.ES2RTGetNextItem;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetPreviousItem
{
	get
	{
		return this.baseHmiObject.ES2RTGetPreviousItem;
	}
}
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTHmiScreenItems
{
	get
	{
		return this.baseHmiObject.ES2RTHmiScreenItems;
	}
}
/// <summary>
/// DefaultValue(false) is only metadata for designers and serializers; the getter still returns
/// whatever the wrapped item reports.
/// </summary>
[System.ComponentModel.DefaultValue(false)]
[Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute]
[Browsable(false)]
public bool ES2RTIsDynamicDisabled
{
	get
	{
		return this.baseHmiObject.ES2RTIsDynamicDisabled;
	}
}
public bool HasStaticProxy
{
	get
	{
		return this.baseHmiObject.HasStaticProxy;
	}
}
public string HmiSubType
{
	get
	{
		return this.baseHmiObject.HmiSubType;
	}
	// Writes through to the wrapped item; the proxy keeps no copy of HmiSubType.
	set
	{
		this.baseHmiObject.HmiSubType = value;
	}
}
public System.Collections.ICollection Names
{
	get
	{
		return this.baseHmiObject.Names;
	}
}
public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject Proxy
{
	get
	{
		// Reads Proxy through the HmiObject type; the cast throws InvalidCastException if the
		// wrapped item is not an HmiObject.
		return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)this.baseHmiObject).Proxy;
	}
}
[Browsable(false)]
public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RDPContainer
{
	get
	{
		return this.baseHmiObject.RDPContainer;
	}
}
public bool ShouldSuspendEventsOnDeviceChange
{
	get
	{
		return this.baseHmiObject.ShouldSuspendEventsOnDeviceChange;
	}
}
    }
    #endregion
}
