/*
 * Wraps one screen item behind the device proxy base class. The base class and a typed field both
 * refer to the wrapped item, and instance properties read or write it directly. GetTargetType
 * registers the item type's name once behind a static flag and then resolves it by name.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.PL.TLL.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.XmlSerializerAttributes;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base.XmlSerializerAttributes.RC1;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  [Siemens.Welrator.Hmi.Utah.Common.Base.NoReplace] 
  [System.Reflection.DefaultMember("Item")] 
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    : DeviceProxyIPropertyTable
  {
    /// <summary>
    /// Null after BaseHmiObject is set to an object that is not a screen item. In that case every
    /// instance getter below throws NullReferenceException.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem baseHmiObject;
                
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem(Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem BaseHmiObject)
      : base(BaseHmiObject)
    {
      baseHmiObject = BaseHmiObject;
    }

    static bool IsNotRegistered = true;
    public override IHmiObject BaseHmiObject
    {
      set
      {
        // Base first, then the typed field, so both references stay on the same object.
        base.BaseHmiObject = value;
        baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem);
      }
      get
      {
        return base.BaseHmiObject;
      }
    }

    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // Hard cast: anything that is not a screen item throws InvalidCastException.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)hmiObject);
    }

    public static Type GetTargetType()
    {
      // Registration happens once; the flag flips only after RegisterType returns, so a failed
      // registration is retried on the next call.
      if(IsNotRegistered)
      {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
        IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem");
    }

    public static System.Collections.Hashtable ES2RT_Event  {
      get 
      {
        return null;
      }
    }


  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  ES2RTGetNextItem 
  	{
  		// Next and previous item handles come straight from the wrapped item; the proxy does no
  		// navigation of its own.
  		get 
  		{
  			return baseHmiObject.ES2RTGetNextItem;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  ES2RTGetPreviousItem 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTGetPreviousItem;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle >  ES2RTHmiScreenItems 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTHmiScreenItems;
  		}
  	}
  
  	/// <summary>
  	/// DefaultValue(false) tells component-model designers and serializers that false is the
  	/// default, so that value may be left out when persisting.
  	/// </summary>
  	[System.ComponentModel.DefaultValue(false)] 
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public bool  ES2RTIsDynamicDisabled 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTIsDynamicDisabled;
  		}
  	}
  
  	/// <summary>
  	/// Unlike the screen proxy, HmiSubType and Names carry no Browsable attribute here, so property
  	/// grids show them by default.
  	/// </summary>
  	public string  HmiSubType 
    {
  		get 
  		{
  			return baseHmiObject.HmiSubType;
  		}
  		set 
  		{
  			baseHmiObject.HmiSubType = value;
  		}
  	}

  	public System.Collections.ICollection  Names 
    {
  		get 
  		{
  			return baseHmiObject.Names;
  		}
  	}

  	public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject  Proxy 
  	{
  		get 
  		{
  			// Reads Proxy through the HmiObject base type, so the wrapped item must be an
  			// HmiObject at run time or the cast throws InvalidCastException.
  			return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)baseHmiObject).Proxy;
  		}
  	}

  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  RDPContainer 
  	{
  		get 
  		{
  			return baseHmiObject.RDPContainer;
  		}
  	}

  	public bool  ShouldSuspendEventsOnDeviceChange 
  	{
  		get 
  		{
  			// Passes the wrapped item's flag through unchanged; the proxy adds no logic of its
  			// own.
  			return baseHmiObject.ShouldSuspendEventsOnDeviceChange;
  		}
  	}

  }//End of DeviceProxy class 

}
