// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Alarm: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public partial class AlarmClassArrayTypeConverter : TypeConverter
    {
    }

    public partial class AlarmView : Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem
    {
    }

    public partial class AlarmViewBasicModeTypeConverter : TypeConverter
    {
    }

    public partial class AlarmWindow : Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem
    {
    }

    public partial class BarElementsTypeConverter : TypeConverter
    {
    }

    public partial class ButtonBarStylesTypeConverter : TypeConverter
    {
    }

    public partial class ColumnElementsTypeConverter : TypeConverter
    {
    }

    public partial class ScreenItemViewDesignerAlarmView
    {
    }

    public partial class ShortTypeConverter : TypeConverter
    {
    }
}
