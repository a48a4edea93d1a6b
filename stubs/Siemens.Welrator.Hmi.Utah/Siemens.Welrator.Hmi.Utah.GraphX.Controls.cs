// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public partial class ChildCollectionTypeConverter : TypeConverter
    {
    }

    public partial interface IHmiControlFilter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class MapPropertyAttribute : Attribute
    {
        public MapPropertyAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class SysDiagControl : Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem
    {
    }

    public partial class TrendViewToolbarButton
    {
    }

    public partial class UIAlarmBlockGridEditor : UITypeEditor
    {
    }

    public partial class UIAlarmHitlistGridEditor : UITypeEditor
    {
    }

    public partial class UIControlFilterExpressionGridEditor : UITypeEditor
    {
    }

    public partial class UIControlFilterForHitlistGridEditor : UITypeEditor
    {
    }

    public partial class UIControlFilterGridEditor : UITypeEditor
    {
    }

    public partial class UIControlToolbarButtonGridEditor : UITypeEditor
    {
    }

    public partial class UICsvDelimiterEditor : UITypeEditor
    {
    }

    public partial class UIToolbarButtonDropDownEditor : UITypeEditor
    {
    }

    public partial class UIUserArchiveBlockGridEditor : UITypeEditor
    {
    }
}
