// Stand-in pieces of the host framework (grid body, selection, enumerators, command helpers) that part 012 uses with their types.
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.FrameApplication
{
    internal static class StandInCommands
    {
        internal static object ContextObject(object command)
        {
            return command?.GetType().GetProperty("ContextObject")?.GetValue(command, null);
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class GridBody : IGridElementAccess
    {
        public SelectionManager SelectionManager { get; } = new SelectionManager();
        public GridDragDrop GridDragDrop { get; } = new GridDragDrop();
        public System.Windows.Forms.Control BaseControl { get; set; }
        public Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewMode GridViewMode { get; set; }
        public event Siemens.Automation.UI.Controls.MouseDoubleClickEventHandler GridMouseDoubleClick;
        public event Siemens.Automation.UI.Controls.EditEventHandler EndEdit;
    }


    public partial class GridDragDrop
    {
        public bool AllowDrag { get; set; }
        public event GridBeginDragEventArgs BeginDrag;
    }

    public partial class SelectionManager
    {
        public event SelectedEventHandler Select;
        public SelectionMode SelectionMode { get; set; }
        public void ClearSelection() { }
        public void RaiseSelect(SelectEventArgs e) { Select?.Invoke(this, e); }
    }
}

namespace Siemens.Automation.UI.Controls
{
    public partial class StyleInfo
    {
        public int FolderOpenedIconIndex { get; set; } = -1;
        public int ObjectIconIndex { get; set; } = -1;
    }

    public partial class TreeNode
    {
        /// <summary>A node styled as a folder (an opened-folder icon) can be expanded before its children are known.</summary>
        public TreeNode(string text, StyleInfo style) : base(text)
        {
            Style = style;
            if (style != null && style.FolderOpenedIconIndex >= 0) ShowExpandCollapseArrowAlways = true;
        }
        /// <summary>A folder-like node (group, branch, folder, or an object styled as a folder) can be expanded before its children are known.</summary>
        public TreeNode(string text, StyleInfo style, TreeViewNodeType nodeType) : base(text)
        {
            Style = style;
            if (nodeType != TreeViewNodeType.Item && (nodeType != TreeViewNodeType.Object || (style != null && style.FolderOpenedIconIndex >= 0))) ShowExpandCollapseArrowAlways = true;
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    public abstract partial class CoreArray
    {
        /// <summary>Enumerates the items of an array value.</summary>
        protected internal class CoreArrayEnumerator<T> : IEnumerator<T>
        {
            private readonly IList<T> m_List;
            private int m_Index = -1;
            public CoreArrayEnumerator(IList<T> list) { m_List = list; }
            public T Current { get { return m_List[m_Index]; } }
            object IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { return ++m_Index < m_List.Count; }
            public void Reset() { m_Index = -1; }
            public void Dispose() { }
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public abstract partial class CoreArrayBuffer : ICopyOnModifySupport
    {
    }
}

namespace Siemens.Automation.CommonServices
{
    public partial class StandardDragDropSupport : Siemens.Automation.FrameApplication.BrowsableGridSupport.IDragDropSupport
    {
    }
}

namespace Siemens.Automation.Basics.DataBinding.Interpreters
{
    public partial interface IValueInterpreter { }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
}
