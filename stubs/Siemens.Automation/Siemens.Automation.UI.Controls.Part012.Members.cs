// Stand-in (plain) members of Siemens.Automation.UI.Controls that part 012 calls.
using System;

namespace Siemens.Automation.UI.Controls
{
    public partial class SpeedySplitter
    {
        public dynamic MaximumPosition { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic MaximumPositionLabel { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic MinExtra { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic MinimumPositionLabel { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic MinSize { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic NormalPosition { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic IsTwoStopPosition { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class StyleInfo
    {
        public dynamic FontColor { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic Font { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic BackColor { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class TreeView
    {
        public dynamic FolderDefaultStyle { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ShowGroupLines { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ShowObjectIcons { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic AdaptiveHorizontalScroll { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic AllowRunTimeDataValidation { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic DisplayContextMenu { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic PixelsPerUnit { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ShowSeperateLineWhileDrag { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic AllowEdit { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class TreeNode
    {
        public dynamic CollapseAll(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
        public dynamic Style { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class TreeViewCancelEventArgs
    {
    }
    public partial class GroupBox
    {
        public dynamic GroupBoxStyle { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control's text as a multi-language text (shown as its text).</summary>
        public object MultiLanguageText { get { return m_MultiLanguageText; } set { m_MultiLanguageText = value; Text = System.Convert.ToString(value); } }
        private object m_MultiLanguageText;
        public dynamic LineColor { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class RadioButton
    {
        public dynamic AreaRectangle { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic LabelLines { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control's text as a multi-language text (shown as its text).</summary>
        public object MultiLanguageText { get { return m_MultiLanguageText; } set { m_MultiLanguageText = value; Text = System.Convert.ToString(value); } }
        private object m_MultiLanguageText;
    }
    public partial class ComboBox
    {
        public dynamic ComoBoxDropDownListWidth { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic DisplayContextMenu { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ImageList { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control's text as a multi-language text (shown as its text).</summary>
        public object MultiLanguageText { get { return m_MultiLanguageText; } set { m_MultiLanguageText = value; Text = System.Convert.ToString(value); } }
        private object m_MultiLanguageText;
        public dynamic PromptText { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic SeparatorsList { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ShowPromptText { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ShowUnitText { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic UnitText { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class Label
    {
        public dynamic LabelLines { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic SchemaType { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic Style { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control's text as a multi-language text (shown as its text).</summary>
        public object MultiLanguageText { get { return m_MultiLanguageText; } set { m_MultiLanguageText = value; Text = System.Convert.ToString(value); } }
        private object m_MultiLanguageText;
    }
    public partial class Button
    {
        public dynamic IconDisabled { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic IconDown { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic IconNormal { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic IconOver { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control's text as a multi-language text (shown as its text).</summary>
        public object MultiLanguageText { get { return m_MultiLanguageText; } set { m_MultiLanguageText = value; Text = System.Convert.ToString(value); } }
        private object m_MultiLanguageText;
    }
    public partial class TextBox
    {
        public dynamic ShouldValidateValue { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic TypeEditorStyle { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class EditEventArgs
    {
        public dynamic RowIdentifiers { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class CheckBox
    {
        public dynamic AreaRectangle { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic LabelLines { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ReadOnly { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        /// <summary>The control's text as a multi-language text (shown as its text).</summary>
        public object MultiLanguageText { get { return m_MultiLanguageText; } set { m_MultiLanguageText = value; Text = System.Convert.ToString(value); } }
        private object m_MultiLanguageText;
    }
    public partial class ErrorProvider
    {
        public static dynamic RegisterErrorProvider(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
    }
    public partial class PlatformOpenFileDialog
    {
        public dynamic Filter { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public dynamic ShowDialog(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
        public dynamic FileName { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class TreeNode
    {
    }
    public partial class TreeNode
    {
    }
}
