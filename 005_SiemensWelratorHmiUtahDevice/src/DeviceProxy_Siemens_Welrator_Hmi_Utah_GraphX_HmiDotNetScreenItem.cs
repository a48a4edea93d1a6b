/*
 * Wraps one screen item object and exposes a few of its members as read-only pass-through
 * properties, plus static properties that give fixed answers for the wrapped type as a whole. The
 * constructor and the BaseHmiObject setter keep the base-class reference and a typed field
 * pointing at the same object, and every instance property reads through that typed field at call
 * time. GetTargetType registers the wrapped type's name under a scan name once, guarded by a
 * static flag, and then resolves the type by name.
 */
using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.PL.TLL.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.XmlSerializerAttributes;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base.XmlSerializerAttributes.RC1;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem
    : DeviceProxyIPropertyTable
  {
    /// <summary>
    /// Same object as base.BaseHmiObject, held with its concrete type so members can be read
    /// without a cast. It is null if BaseHmiObject was set to an object of another type, and every
    /// instance property below then throws NullReferenceException.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem baseHmiObject;
                
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem(Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem BaseHmiObject)
      : base(BaseHmiObject)
    {
      baseHmiObject = BaseHmiObject;
    }

    static bool IsNotRegistered = true;
    public override IHmiObject BaseHmiObject
    {
      set
      {
        base.BaseHmiObject = value;
        // Base is assigned first, so the base class keeps the value even when this as-cast yields
        // null.
        baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem);
      }
      get
      {
        return base.BaseHmiObject;
      }
    }

    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // Hard cast: any object that is not this item type throws InvalidCastException instead of
      // yielding a proxy.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem((Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem)hmiObject);
    }

    public static Type GetTargetType()
    {
      // IsNotRegistered is cleared only after RegisterType returns, so a registration that throws
      // is tried again on the next call. Resolution by name happens on every call.
      if(IsNotRegistered)
      {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
        IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem");
    }

    public static System.Collections.Hashtable ES2RT_Event  {
      get 
      {
        return null;
      }
    }

    public static bool AllowUnknownProperties  {
      get 
      {
        return true;
      }
    }

    public static bool DontValidAllowUnknownProperties  {
      get 
      {
        return true;
      }
    }


  	public Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType  AllowedActions 
  	{
  		get 
  		{
  			return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)baseHmiObject).AllowedActions;
  		}
  	}

  	public string  ES2RTChangedPropertyNames 
    {
  		get 
  		{
  			return baseHmiObject.ES2RTChangedPropertyNames;
  		}
  	}

  	public Type  ES2RTContainedType 
    {
  		get 
  		{
  			return baseHmiObject.ES2RTContainedType;
  		}
  	}

  	public string  ES2RTTypeAssemblyFullName 
    {
  		get 
  		{
  			return baseHmiObject.ES2RTTypeAssemblyFullName;
  		}
  	}

  	public string  ES2RTTypeFullName 
    {
  		get 
  		{
  			return baseHmiObject.ES2RTTypeFullName;
  		}
  	}

  	public string  ES2RTTypeModuleName 
    {
  		get 
  		{
  			return baseHmiObject.ES2RTTypeModuleName;
  		}
  	}

  }//End of DeviceProxy class 

}
