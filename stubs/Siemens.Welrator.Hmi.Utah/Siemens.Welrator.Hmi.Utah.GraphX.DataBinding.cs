// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.GraphX.DataBinding: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.GraphX.DataBinding
{
    public partial class LimitsRangesTypeConverter : TypeConverter
    {
    }

    public partial class ScreenLayerConverter : TypeConverter
    {
    }
}
