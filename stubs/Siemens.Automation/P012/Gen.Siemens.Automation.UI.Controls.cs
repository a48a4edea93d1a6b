// Stand-in (plain) members of Siemens.Automation.UI.Controls that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Automation.UI.Controls
{
    public partial class DialogWindow
    {
        public dynamic ShowAcknowledgeArea { get; set; }
        public dynamic OkButton { get; set; }
        public dynamic RejectButton { get; set; }
    }
    public partial class SpeedySplitter
    {
        public dynamic MaximumPosition { get; set; }
        public dynamic MaximumPositionLabel { get; set; }
        public dynamic MinExtra { get; set; }
        public dynamic MinimumPositionLabel { get; set; }
        public dynamic MinSize { get; set; }
        public dynamic NormalPosition { get; set; }
        public dynamic IsTwoStopPosition { get; set; }
    }
    public partial class StyleInfo
    {
        public dynamic FontColor { get; set; }
        public dynamic FolderOpenedIconIndex { get; set; }
        public dynamic Font { get; set; }
        public dynamic BackColor { get; set; }
        public dynamic ObjectIconIndex { get; set; }
    }
    public partial class TreeView
    {
        public dynamic FolderDefaultStyle { get; set; }
        public dynamic ShowGroupLines { get; set; }
        public dynamic ShowObjectIcons { get; set; }
        public dynamic AdaptiveHorizontalScroll { get; set; }
        public dynamic AllowRunTimeDataValidation { get; set; }
        public dynamic DisplayContextMenu { get; set; }
        public dynamic PixelsPerUnit { get; set; }
        public dynamic ShowSeperateLineWhileDrag { get; set; }
        public dynamic AllowEdit { get; set; }
    }
    public partial class TreeNode
    {
        public dynamic ShowExpandCollapseArrowAlways { get; set; }
        public dynamic CollapseAll(params object[] args) { return null; }
        public dynamic Style { get; set; }
    }
    public partial class TreeViewCancelEventArgs
    {
        public dynamic AffectedNodes(params object[] args) { return null; }
    }
    public partial class MessageBox
    {
        public static dynamic Show(params object[] args) { return null; }
    }
    public partial class GroupBox
    {
        public dynamic GroupBoxStyle { get; set; }
        public dynamic MultiLanguageText { get; set; }
        public dynamic LineColor { get; set; }
    }
    public partial class RadioButton
    {
        public dynamic AreaRectangle { get; set; }
        public dynamic LabelLines { get; set; }
        public dynamic MultiLanguageText { get; set; }
    }
    public partial class ComboBox
    {
        public dynamic ComoBoxDropDownListWidth { get; set; }
        public dynamic DisplayContextMenu { get; set; }
        public dynamic ImageList { get; set; }
        public dynamic MultiLanguageText { get; set; }
        public dynamic PromptText { get; set; }
        public dynamic SeparatorsList { get; set; }
        public dynamic ShowPromptText { get; set; }
        public dynamic ShowUnitText { get; set; }
        public dynamic UnitText { get; set; }
    }
    public partial class Label
    {
        public dynamic LabelLines { get; set; }
        public dynamic SchemaType { get; set; }
        public dynamic Style { get; set; }
        public dynamic MultiLanguageText { get; set; }
    }
    public partial class Button
    {
        public dynamic IconDisabled { get; set; }
        public dynamic IconDown { get; set; }
        public dynamic IconNormal { get; set; }
        public dynamic IconOver { get; set; }
        public dynamic MultiLanguageText { get; set; }
    }
    public partial class TextBox
    {
        public dynamic ShouldValidateValue { get; set; }
        public dynamic TypeEditorStyle { get; set; }
    }
    public partial class EditEventArgs
    {
        public dynamic RowIdentifiers { get; set; }
    }
    public partial class CheckBox
    {
        public dynamic AreaRectangle { get; set; }
        public dynamic LabelLines { get; set; }
        public dynamic ReadOnly { get; set; }
        public dynamic MultiLanguageText { get; set; }
    }
    public partial class ErrorProvider
    {
        public static dynamic RegisterErrorProvider(params object[] args) { return null; }
    }
    public partial class PlatformOpenFileDialog
    {
        public dynamic Filter { get; set; }
        public dynamic ShowDialog(params object[] args) { return null; }
        public dynamic FileName { get; set; }
    }
    public partial class TreeNode
    {
    }
    public partial class TreeNode
    {
    }
}
