/*
 * Wraps one screen object behind the device proxy base class. The constructor and the
 * BaseHmiObject setter keep the base-class reference and a typed field pointing at the same
 * object. Instance properties read or write that object directly. Static properties give fixed
 * answers for the screen type as a whole. GetTargetType registers the screen type's name under a
 * scan name once, guarded by a static flag, and resolves it by name on each call. The window frame
 * color table, frame type and caption flags are static, so every proxy of this type shares the
 * same values.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.PL.TLL.Base;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base.XmlSerializerAttributes;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base.XmlSerializerAttributes.RC1;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  /// <summary>
  /// Marks Item as the type's default member for callers that look it up through reflection.
  /// </summary>
  [System.Reflection.DefaultMember("Item")] 
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
    : DeviceProxyIPropertyTable
  {
    /// <summary>
    /// Same object as base.BaseHmiObject, held with its concrete type. It is null when the setter
    /// was given an object of another type, after which every instance property below throws
    /// NullReferenceException.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen baseHmiObject;
                
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen(Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen BaseHmiObject)
      : base(BaseHmiObject)
    {
      baseHmiObject = BaseHmiObject;
    }

    static bool IsNotRegistered = true;
    public override IHmiObject BaseHmiObject
    {
      set
      {
        // Base is updated first so the base class always holds the value, even when the as-cast
        // below yields null.
        base.BaseHmiObject = value;
        baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen);
      }
      get
      {
        return base.BaseHmiObject;
      }
    }

    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // Builds a fresh proxy for another object; the hard cast throws InvalidCastException for
      // anything that is not a screen.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)hmiObject);
    }

    public static Type GetTargetType()
    {
      // The flag is cleared only after RegisterType returns, so a registration that throws is
      // tried again on the next call. Without the flag the name would be registered on every call.
      if(IsNotRegistered)
      {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
        IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen");
    }

    /// <summary>
    /// A single fixed item type name, returned unchanged by DisableItemsOnDevice; nothing in this
    /// class assigns it again.
    /// </summary>
    private static string s_DisableItemsOnDevice = "DateTimeField";
    public static string DisableItemsOnDevice 
    {
      get
      {
        return s_DisableItemsOnDevice;
      }
    }

    public static System.Collections.Hashtable ES2RT_Event  {
      get 
      {
        // No event table for this type: the getter returns null, so readers must handle null
        // rather than an empty Hashtable.
        return null;
      }
    }

    public static bool SupportsRTLayers  {
      get 
      {
        return true;
      }
    }

    public static bool SupportsShowHide  {
      get 
      {
        return true;
      }
    }

    /// <summary>
    /// Fourteen frame color roles: ten are Transparent, the caption foreground is White, and three
    /// are opaque RGB colors (three-argument FromArgb sets alpha to 255). A role with no entry here
    /// makes the dictionary indexer throw KeyNotFoundException, so a WindowFrameColor member that
    /// callers index by needs a line in this table.
    /// </summary>
    private static System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor, System.Drawing.Color> s_WindowFrameColorSet = new System.Collections.Generic.Dictionary<Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor, System.Drawing.Color>()
    {
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.FrameColor, System.Drawing.Color.FromArgb( 0xF4,0xF4,0xF5 ) },
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.GradientColor1, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.GradientColor2, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.GradientColor3, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.SelectionColor, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.CaptionBackgroundColor1, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.CaptionBackgroundColor2, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.CaptionForegroundColor, System.Drawing.Color.White }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.BoundingCircleColor, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonHighlightColor, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ButtonPressedColor, System.Drawing.Color.FromArgb( 0x13,0x19,0x2C ) }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ArchiveColor1, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ArchiveColor2, System.Drawing.Color.Transparent }, 
      { Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor.ArchiveColor3, System.Drawing.Color.FromArgb( 0x1C,0x1F,0x30 ) } 
    };

    public static System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameColor, System.Drawing.Color> WindowFrameColorSet  {
      get 
      {
        // Returns the shared dictionary instance itself, not a copy, so an entry changed through
        // it is seen by every later reader on any screen proxy.
        return s_WindowFrameColorSet;
      }
    }

    /// <summary>
    /// Fixed frame style; like the color table it is static and exposed only through a getter.
    /// </summary>
    private static Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType s_WindowFrameType = Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType.Classic0;
    public static Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType WindowFrameType  {
      get 
      {
        return s_WindowFrameType;
      }
    }

    public static bool WindowFrameUsesCloseButtonMetricHeight  {
      get 
      {
        return false;
      }
    }

    public static bool WindowFrameUsesSystemCaptionFont  {
      get 
      {
        return true;
      }
    }


  	/// <summary>
  	/// Reads and writes go straight to the wrapped screen; the proxy keeps no value of its own, so
  	/// a set hands the string to the screen's setter.
  	/// </summary>
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(true)] 
  	public string  DynamicPreCode 
  	{
  		get 
  		{
  			return baseHmiObject.DynamicPreCode;
  		}
  		set 
  		{
  			baseHmiObject.DynamicPreCode = value;
  		}
  	}
  
  	/// <summary>
  	/// Browsable(false) hides this and the following ES2RT members from property grids. Each getter
  	/// hands back whatever the screen object returns, with no copy or null check.
  	/// </summary>
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection  ES2RTDynamicVBScripts 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTDynamicVBScripts;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection  ES2RTEventsVBScripts 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTEventsVBScripts;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  ES2RTGetFirstItem 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTGetFirstItem;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle >  ES2RTGetFirstItems 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTGetFirstItems;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle >  ES2RTLayerBlob 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTLayerBlob;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle >  ES2RTSoftkeys 
  	{
  		get 
  		{
  			return baseHmiObject.ES2RTSoftkeys;
  		}
  	}
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(true)] 
  	public string  EventPreCode 
  	{
  		get 
  		{
  			return baseHmiObject.EventPreCode;
  		}
  		set 
  		{
  			baseHmiObject.EventPreCode = value;
  		}
  	}
  
  	/// <summary>
  	/// Read-only through the proxy: only a getter is exposed.
  	/// </summary>
  	[System.ComponentModel.Browsable(false)] 
  	public bool  HasOverview 
  	{
  		get 
  		{
  			return baseHmiObject.HasOverview;
  		}
  	}

  	[System.ComponentModel.Browsable(false)] 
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

  	/// <summary>
  	/// Passes the screen's name collection through as a non-generic ICollection.
  	/// </summary>
  	[System.ComponentModel.Browsable(false)] 
  	public System.Collections.ICollection  Names 
    {
  		get 
  		{
  			return baseHmiObject.Names;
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
  
  	[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned] 
  	[System.ComponentModel.Browsable(false)] 
  	public Siemens.Welrator.Hmi.Utah.GraphX.ISoftkeyHotkeyService  SoftkeyHotkeyService 
  	{
  		// Hands out the screen's service object itself, so calls on it act on the screen's own
  		// service.
  		get 
  		{
  			return baseHmiObject.SoftkeyHotkeyService;
  		}
  	}
  
  }//End of DeviceProxy class 

}
