// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Common.Base: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public partial class AdditionalTasksArray
    {
    }

    public partial class AdvancedTagTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnimationAppearanceBackColorAttribute : Attribute
    {
        public AnimationAppearanceBackColorAttribute(string[] names) { Values = names; }

        public AnimationAppearanceBackColorAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnimationAppearanceFlashingAttribute : Attribute
    {
        public AnimationAppearanceFlashingAttribute(string[] names) { Values = names; }

        public AnimationAppearanceFlashingAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnimationAppearanceForeColorAttribute : Attribute
    {
        public AnimationAppearanceForeColorAttribute(string[] names) { Values = names; }

        public AnimationAppearanceForeColorAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ApplicableTypeAttribute : Attribute
    {
        public ApplicableTypeAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public string EditorName { get; set; }
        public string TypeConverter { get; set; }
        public string DefaultValueName { get; set; }
        public ValidationStyle ValidationStyle { get; set; }
        public string Subtype { get; set; }
        public string ApplicableType { get; set; }
        public bool IsDefault { get; set; }
        public ObjectPickerInfo ObjectPickerInfo { get; set; }
        public string SpecialRepresentation { get; set; }
        public int OrderIndex { get; set; }
        public string[] ScopeInfos { get; set; }
        public string GenericBrowserId { get; set; }
    }

    public partial class BooleanTypeConverter : TypeConverter
    {
    }

    public partial class BrowsableLimitRange
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class CharacterRestrictionAttribute : Attribute
    {
        public CharacterRestrictionAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public PreDefinedRegExpFormat RegularExpressionFormat { get; set; }
        public int MinTextLength { get; set; }
        public int MaxTextLength { get; set; }
        public bool IsMultiline { get; set; }
        public CharacterSets AllowedCharacterSets { get; set; }
        public string RegularExpression { get; set; }
        public object DeadCharacters { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ColorPropertyNamesAttribute : Attribute
    {
        public ColorPropertyNamesAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public string Pipette_BackColor { get; set; }
        public string Pipette_TextColor { get; set; }
        public string Pipette_BorderBackColor { get; set; }
        public string Pipette_BorderColor { get; set; }
        public string Pipette_BorderStyle { get; set; }
        public string Pipette_BorderWidth { get; set; }
    }

    public partial class ColorToRGBConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ColorsWithTransparencyAttribute : Attribute
    {
        public ColorsWithTransparencyAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ComparisonStyleAttribute : Attribute
    {
        public ComparisonStyleAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class ConstantValueTypeConverter : TypeConverter
    {
    }

    public partial class DecimalTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DeepCopyAttribute : Attribute
    {
        public DeepCopyAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(string[] names) { Values = names; }

        public DependsOnAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DirectionAttribute : Attribute
    {
        public DirectionAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class DoubleTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DriverRestrictionsValidationAttribute : Attribute
    {
        public DriverRestrictionsValidationAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class EqualDataTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class FontPropertyNameAttribute : Attribute
    {
        public FontPropertyNameAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public string FontPropertyName { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class FontStyleRangeAttribute : Attribute
    {
        public FontStyleRangeAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class FunctionTrendControlAxisCollectionTypeConverter : TypeConverter
    {
    }

    public partial class FunctionTrendControlTrendWindowCollectionTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class HandleAsAttribute : Attribute
    {
        public HandleAsAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public string ApplicableType { get; set; }
        public string SpecialHandling { get; set; }
    }

    public partial class HmiDataTypeConverter : TypeConverter
    {
    }

    public partial class HmiMultiLanguageString : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial class HmiMultiTypeConverter : TypeConverter
    {
    }

    public partial class HmiObjectHandleTypeConverter : TypeConverter
    {
    }

    public partial interface IHmiScreenModuleView
    {
    }

    public partial interface IPropertyAccessGeo
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class IgnoreForScriptingAttribute : Attribute
    {
        public IgnoreForScriptingAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class IgnoreReferenceAttribute : Attribute
    {
        public IgnoreReferenceAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class IncludeInPropertyListAttribute : Attribute
    {
        public IncludeInPropertyListAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class IntegerTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class IntellisenseEnumDisplayAttribute : Attribute
    {
        public IntellisenseEnumDisplayAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class MaxTextLengthAttribute : Attribute
    {
        public MaxTextLengthAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public int MaxTextLength { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoCacheAttribute : Attribute
    {
        public NoCacheAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoCompareAttribute : Attribute
    {
        public NoCompareAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoGroupPropertyAttribute : Attribute
    {
        public NoGroupPropertyAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoRangeIsValidInDeviceProxyBaseAttribute : Attribute
    {
        public NoRangeIsValidInDeviceProxyBaseAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoReplaceAttribute : Attribute
    {
        public NoReplaceAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoSearchAndRepelaceAttribute : Attribute
    {
        public NoSearchAndRepelaceAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NonReusableAttribute : Attribute
    {
        public NonReusableAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NotClonedAttribute : Attribute
    {
        public NotClonedAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NumberOfItemsAttribute : Attribute
    {
        public NumberOfItemsAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
    }

    public partial class NumericTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class OpenReferenceCopyAttribute : Attribute
    {
        public OpenReferenceCopyAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class PLCCodeViewerDataCollection
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertiesInfoForReportsAttribute : Attribute
    {
        public PropertiesInfoForReportsAttribute(string[] names) { Values = names; }

        public PropertiesInfoForReportsAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertiesInfoForScreensAttribute : Attribute
    {
        public PropertiesInfoForScreensAttribute(string[] names) { Values = names; }

        public PropertiesInfoForScreensAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertyAdapterAttribute : Attribute
    {
        public PropertyAdapterAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertyChangedEventAttribute : Attribute
    {
        public PropertyChangedEventAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class ScreenItemViewRecipeViewDesigner
    {
    }

    public partial class ScreenItemViewStatusForceDesigner
    {
    }

    public partial class ScreenItemViewUserViewControlDesigner
    {
    }

    public partial class ScreenModuleViewDesigner
    {
    }

    public partial class ScreenModuleViewVisiblePropertiesConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ScriptEventGroupAttribute : Attribute
    {
        public ScriptEventGroupAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ScriptPropertyNameForScreenItemsAttribute : Attribute
    {
        public ScriptPropertyNameForScreenItemsAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ScriptPropertyTypeForScreenItemsAttribute : Attribute
    {
        public ScriptPropertyTypeForScreenItemsAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class StartSequenceArray
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class SupportedDynamicTypesAttribute : Attribute
    {
        public SupportedDynamicTypesAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    public partial class TagAddressPanelInfoTypeConverter : TypeConverter
    {
    }

    public partial class TagDataTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class TextCategoryAttribute : Attribute
    {
        public TextCategoryAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public string CategoryName { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class TextObjectPropertiesAttribute : Attribute
    {
        public TextObjectPropertiesAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
        public bool WordWrap { get; set; }
    }

    public partial class TrendLineTypeScada
    {
    }

    public partial class TrendLineTypeScadaTypeConverter : TypeConverter
    {
    }

    public partial class UIControlStatusbarElementGridEditor : UITypeEditor
    {
    }

    public partial class UIDropDownPLCCodeViewerEditor : UITypeEditor
    {
    }

    public partial class UIDropDownUserViewEditor : UITypeEditor
    {
    }

    public partial class UIDropDownVisibleItemsEditor : UITypeEditor
    {
    }

    public partial class UIEnumTypeConverter : TypeConverter
    {
    }

    public partial class UIFontTypeConverter : TypeConverter
    {
    }

    public partial class UIFunctionTrendGridEditor : UITypeEditor
    {
    }

    public partial class UIMultiChooserEditor : UITypeEditor
    {
    }

    public partial class UIMultipleCheckedListDropDownEditorForIList : UITypeEditor
    {
    }

    public partial class UIOnlineTrendGridEditor : UITypeEditor
    {
    }

    public partial class UIOperatorAlarmGridEditor : UITypeEditor
    {
    }

    public partial class UIPLCCodeViewerToolbarButtonGridEditor : UITypeEditor
    {
    }

    public partial class UISpinEditor : UITypeEditor
    {
    }

    public partial class UIStatusForceSetOfVisibleColTypeConverter : TypeConverter
    {
    }

    public partial class UITimeAxisGridEditor : UITypeEditor
    {
    }

    public partial class UITimeColumnGridEditor : UITypeEditor
    {
    }

    public partial class UITrendWindowGridEditor : UITypeEditor
    {
    }

    public partial class UIUserViewColumnsTypeConverter : TypeConverter
    {
    }

    public partial class UIValueAxisGridEditor : UITypeEditor
    {
    }

    public partial class UIValueColumnGridEditor : UITypeEditor
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class UnderlyingMultilingualFontPropertyAttribute : Attribute
    {
        public UnderlyingMultilingualFontPropertyAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class UnderlyingTypeInfoAttribute : Attribute
    {
        public UnderlyingTypeInfoAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class UnsortedEnumDisplayAttribute : Attribute
    {
        public UnsortedEnumDisplayAttribute(params object[] values) { Values = values; }

        public object[] Values { get; private set; }
    }
}
