/*
 * Wraps a curve object in a device proxy that exposes its name and sort index to property tools.
 * The constructor and the BaseHmiObject setter both keep a typed copy of the wrapped object in
 * baseHmiObject alongside the base class's copy, so the accessors can call curve members without
 * casting each time. CreateProxy builds a fresh proxy of this same class for another object, and
 * GetTargetType registers the type name with TypeResolver once before resolving it on every call.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
  using System;
  using System.ComponentModel;
  using Siemens.Welrator.Hmi.Common;
  using Siemens.Welrator.Hmi.Common.UI;
  using Siemens.Welrator.Hmi.GraphX.Controls.Interfaces;
  using Siemens.Welrator.Hmi.GraphX.Controls.InterfacesUI;
  using Siemens.Welrator.Hmi.GraphX.Controls.Managers.Scan;
  using Siemens.Welrator.Hmi.GraphX.Controls.PropertyView;
  using Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan;
  using Siemens.Welrator.Hmi.GraphX.GraphXScreen;
  using Siemens.Welrator.Hmi.GraphX.Interfaces;
  using Siemens.Welrator.Hmi.GraphX.InterfacesUI;
  using Siemens.Welrator.Hmi.Globals;
  using Siemens.Welrator.Hmi.Device.DeviceManagers.Scan;
  using Siemens.Welrator.Hmi.Device.DeviceServices.Scan;
  using Siemens.Welrator.Hmi.Device.Interfaces;
  using Siemens.Welrator.Hmi.Scripting.Interfaces;
  using Siemens.Welrator.Hmi.Scripting.Managers.Scan;
  using Siemens.Welrator.Hmi.Tag.Interfaces.Geo;
  using Siemens.Welrator.Hmi.Communication.Managers.Scan;
  using Siemens.Welrator.Hmi.GraphX.Controls.SysDiagViewer;
  using Siemens.Welrator.Hwcn.Itf;
  using Siemens.Automation;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.Common;
  using Siemens.Welrator.Hmi.Utah.Curve;
  using Siemens.Welrator.Hmi.Utah.Scripting;

  [NoReplace()]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve : DeviceProxy
  {
    /// <summary>
    /// Typed reference to the same object the base class holds; the constructor and the
    /// BaseHmiObject setter keep the two in step.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.Curve.HmiCurve baseHmiObject;
    /// <summary>
    /// Starts true; GetTargetType clears it after the first registration, so later calls skip
    /// RegisterType and only resolve.
    /// </summary>
    private static bool IsNotRegistered = true;
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve(Siemens.Welrator.Hmi.Utah.Curve.HmiCurve BaseHmiObject) : 
        base(BaseHmiObject)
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
            base.BaseHmiObject = value;
            // When value is not an HmiCurve, the as cast stores null here while the base class
            // still holds value.
            this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Curve.HmiCurve;
        }
    }
    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // The explicit cast throws InvalidCastException if hmiObject is not an HmiCurve.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve(((Siemens.Welrator.Hmi.Utah.Curve.HmiCurve)(hmiObject)));
    }
    /// <summary>
    /// Registers the curve type name under its scan namespace on the first call only, then resolves
    /// the name to a Type on every call; the new keyword hides the base class's static method of
    /// the same name.
    /// </summary>
    public static new Type GetTargetType()
    {
      if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve.IsNotRegistered)
      {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Curve.HmiCurve", "Siemens.Welrator.Hmi.GraphX.Controls.Managers.Scan");
        DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve.IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Curve.HmiCurve");
    }
    #region Properties
    /// <summary>
    /// Shown in the property grid under its category and hidden when several objects are selected
    /// at once; reads and writes go through the HmiObject view of the curve.
    /// </summary>
    [IncludeInPropertyList()]
    [Browsable(true)]
    [Category("UTAH_Curve")]
    [MergableProperty(false)]
    public string Name
    {
        get
        {
            return ((HmiObject)(this.baseHmiObject)).Name;
        }
        set
        {
            ((HmiObject)(this.baseHmiObject)).Name = value;
        }
    }
    /// <summary>
    /// Hidden from the property grid; the DefaultValue of 0 tells attribute-aware tools that zero
    /// counts as unchanged.
    /// </summary>
    [DefaultValue(typeof(int), "0")]
    [Browsable(false)]
    public int SortIndex
    {
        get
        {
            return this.baseHmiObject.SortIndex;
        }
        set
        {
            this.baseHmiObject.SortIndex = value;
        }
    }
    #endregion
  }
}
