// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Device: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceInterfaceInfo
    {
    }

    public partial class DeviceTypeTypeConverter : TypeConverter
    {
    }

    public partial class HmiDeviceHmiInformationPropertyAccessAdapter
    {
    }

    public partial class HmiRuntimeSettings : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial interface IHmiGraphXSettings
    {
    }

    public partial interface IHmiLanguageAndFontSettings
    {
    }

    public partial interface IHmiMobileSettings
    {
    }

    public partial interface IHmiRuntimeSettings
    {
    }

    public partial interface IHmiStyleAndThemeSettings
    {
    }

    public partial interface IHmiTagSettings
    {
    }
}
