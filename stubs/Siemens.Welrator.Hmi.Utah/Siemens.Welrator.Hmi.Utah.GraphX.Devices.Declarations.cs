// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.GraphX: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial class CurveListTypeConverter : TypeConverter
    {
    }

    public partial class FontNameConverter : TypeConverter
    {
    }

    public partial class GraphXPropertyAccessAdapter
    {
    }

    public partial class HmiDotNetScreenItem : HmiScreenItem
    {
    }

    public partial class HmiGraphXSettings : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial class HmiScreen : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial class HmiScreenItem : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial interface ISoftkeyHotkeyService
    {
    }

    public partial class InvisiblePropertyConverter : TypeConverter
    {
    }

    public partial class RecipeView : HmiScreenItem
    {
    }

    public partial class ScreenItemView
    {
    }

    public partial class ScreenLayerCollection
    {
    }

    public partial class ScreenViewPreviewDesigner
    {
    }

    public partial class StatusForce : HmiScreenItem
    {
    }

    public partial class TrendViewToolbarButtonsTypeConverter : TypeConverter
    {
    }

    public partial class UIBorderStyleEditor : UITypeEditor
    {
    }

    public partial class UIEnumEditor : UITypeEditor
    {
    }

    public partial class UIFillStyleTypeEditor : UITypeEditor
    {
    }

    public partial class UIIOOutputCountDivisionsConverter : TypeConverter
    {
    }

    public partial class UIIOOutputCountDivisionsEditor : UITypeEditor
    {
    }

    public partial class UITrendViewToolbarButtonModalGridEditor : UITypeEditor
    {
    }

    public partial class WindowAttributesArray
    {
    }

    public partial class WindowFunctionsArray
    {
    }
}
