/*
 * Exposes the alarm control's message block and message column settings as properties of a device
 * proxy. Each getter passes its own property name and expected CLR type to the inherited
 * GetIndexedValue and casts the result. Attributes on each property give the property grid its
 * editor, type converter and category, and list the dynamic bindings it accepts (an HMI access tag
 * or a screen item property). Only MessageBlockIndex and MessageColumnIndex can be written,
 * storing into baseHmiObject under the same name. No state is kept in this class: every value
 * comes from GetIndexedValue on each read.
 */
using System.Drawing.Design;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Both flags are combined, so this property and every other one here can be bound either
        /// to a tag or to another screen item's property. The category string groups all block
        /// properties together in the property grid.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockAutoPrecisions
        {
            // The string key must match the underlying object's property name exactly, and the
            // compiler cannot check it. The direct cast unboxes, so GetIndexedValue must return a
            // boxed bool here: a null result gives a NullReferenceException and any other boxed
            // type gives an InvalidCastException.
            get { return (bool)this.GetIndexedValue("MessageBlockAutoPrecisions", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Blocks")]
        public string MessageBlockCaption
        {
            // String properties use "as" instead of a cast, so a null or non-string result becomes
            // null rather than throwing. Callers of the text properties must therefore handle
            // null.
            get { return this.GetIndexedValue("MessageBlockCaption", typeof(string)) as string; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public int MessageBlockCount
        {
            // Unboxing to int needs a boxed int exactly; a boxed short or long from
            // GetIndexedValue would throw, even though the value would fit.
            get { return (int)this.GetIndexedValue("MessageBlockCount", typeof(int)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Blocks")]
        public string MessageBlockDateFormat
        {
            get { return this.GetIndexedValue("MessageBlockDateFormat", typeof(string)) as string; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockExponentialFormat
        {
            get { return (bool)this.GetIndexedValue("MessageBlockExponentialFormat", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockFlashOn
        {
            get { return (bool)this.GetIndexedValue("MessageBlockFlashOn", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockHideText
        {
            get { return (bool)this.GetIndexedValue("MessageBlockHideText", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockHideTitleText
        {
            get { return (bool)this.GetIndexedValue("MessageBlockHideTitleText", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Blocks")]
        public int MessageBlockId
        {
            get { return (int)this.GetIndexedValue("MessageBlockId", typeof(int)); }
        }
        /// <summary>
        /// DefaultValue tells designers that 0 is the reset value and that a value of 0 need not be
        /// shown as changed or serialized. Only the two index properties carry it.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [DefaultValue(typeof(int), "0")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public int MessageBlockIndex
        {
            // The getter and setter take different routes: reads go through GetIndexedValue, while
            // writes go straight to the baseHmiObject indexer. So what is read back after a set
            // depends on how GetIndexedValue resolves the same key.
            get { return (int)this.GetIndexedValue("MessageBlockIndex", typeof(int)); }
            // The value is written without range checking here, so any int, including a negative
            // one or one not below MessageBlockCount, reaches baseHmiObject as given.
            set { this.baseHmiObject["MessageBlockIndex"] = value; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public int MessageBlockLeadingZeros
        {
            get { return (int)this.GetIndexedValue("MessageBlockLeadingZeros", typeof(int)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public int MessageBlockLength
        {
            get { return (int)this.GetIndexedValue("MessageBlockLength", typeof(int)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Blocks")]
        public string MessageBlockName
        {
            get { return this.GetIndexedValue("MessageBlockName", typeof(string)) as string; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public short MessageBlockPrecisions
        {
            // Unboxing needs a boxed short, which matches the type argument passed. A boxed int
            // with the same numeric value would still throw InvalidCastException.
            get { return (short)this.GetIndexedValue("MessageBlockPrecisions", typeof(short)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockSelected
        {
            get { return (bool)this.GetIndexedValue("MessageBlockSelected", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockShowDate
        {
            get { return (bool)this.GetIndexedValue("MessageBlockShowDate", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockShowIcon
        {
            get { return (bool)this.GetIndexedValue("MessageBlockShowIcon", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Blocks")]
        public bool MessageBlockShowTitleIcon
        {
            get { return (bool)this.GetIndexedValue("MessageBlockShowTitleIcon", typeof(bool)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Blocks")]
        public int MessageBlockTextId
        {
            get { return (int)this.GetIndexedValue("MessageBlockTextId", typeof(int)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Blocks")]
        public string MessageBlockTimeFormat
        {
            get { return this.GetIndexedValue("MessageBlockTimeFormat", typeof(string)) as string; }
        }
        /// <summary>
        /// The editor is named by an assembly-qualified string rather than typeof, so this assembly
        /// needs no compile-time reference to the editor library. It is resolved only when the
        /// editor is requested, and a wrong name shows up only then. UIEnumTypeConverter handles
        /// the conversion between the enum and its displayed text.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), Category("UTAH_Blocks")]
        public AlarmBlockType MessageBlockType
        {
            // The requested type is the enum itself, so GetIndexedValue must return a boxed
            // AlarmBlockType. A boxed int with the same numeric value would fail to unbox, because
            // unboxing to an enum requires the exact boxed type.
            get { return (AlarmBlockType)this.GetIndexedValue("MessageBlockType", typeof(AlarmBlockType)); }
        }
        /// <summary>
        /// From here on, properties fall under the columns category and follow the same read
        /// pattern as the block properties above.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Columns")]
        public string MessageColumnAdd
        {
            // As with the other strings, a non-string result yields null rather than an exception.
            get { return this.GetIndexedValue("MessageColumnAdd", typeof(string)) as string; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Columns")]
        public int MessageColumnCount
        {
            get { return (int)this.GetIndexedValue("MessageColumnCount", typeof(int)); }
        }
        /// <summary>
        /// The second writable property follows the same pattern as MessageBlockIndex: a zero
        /// default for designers, read through GetIndexedValue, and written to baseHmiObject.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [DefaultValue(typeof(int), "0")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Columns")]
        public int MessageColumnIndex
        {
            get { return (int)this.GetIndexedValue("MessageColumnIndex", typeof(int)); }
            // The value goes to baseHmiObject unchanged, with no check against MessageColumnCount.
            // Keeping it in range is left to the caller or the underlying object.
            set { this.baseHmiObject["MessageColumnIndex"] = value; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Columns")]
        public string MessageColumnName
        {
            get { return this.GetIndexedValue("MessageColumnName", typeof(string)) as string; }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Category("UTAH_Columns")]
        public string MessageColumnRemove
        {
            get { return this.GetIndexedValue("MessageColumnRemove", typeof(string)) as string; }
        }
        /// <summary>
        /// This is an int and carries the same spin editor as the counts and indexes, so the
        /// property grid edits it numerically.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Columns")]
        public int MessageColumnRepos
        {
            get { return (int)this.GetIndexedValue("MessageColumnRepos", typeof(int)); }
        }
        /// <summary>
        /// This uses the same string-named enum editor and converter pair as MessageBlockType,
        /// under the columns category.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), Category("UTAH_Columns")]
        public SortMode MessageColumnSort
        {
            // GetIndexedValue must return a boxed SortMode here. A boxed underlying integer fails
            // to unbox, as with AlarmBlockType.
            get { return (SortMode)this.GetIndexedValue("MessageColumnSort", typeof(SortMode)); }
        }
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Columns")]
        public int MessageColumnSortIndex
        {
            get { return (int)this.GetIndexedValue("MessageColumnSortIndex", typeof(int)); }
        }
        /// <summary>
        /// The checkbox editor matches the bool type, as for the block flags above.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiAccessTag | SupportedDynamicTypes.ScreenItemProperty)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Columns")]
        public bool MessageColumnVisible
        {
            // This is the last column getter. Like every bool here, it throws rather than
            // defaulting to false if GetIndexedValue returns null.
            get { return (bool)this.GetIndexedValue("MessageColumnVisible", typeof(bool)); }
        }
    }
}
