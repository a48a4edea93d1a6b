// Stand-in for the host's browsable grid: a WinForms data grid whose columns and rows come from the grid support factory a view hands in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Automation.FrameApplication.BrowsableGridSupport
{
    public partial interface IGridSupportFactory
    {
        IBrowsingSupport CreateBrowsingSupport();
        IColumnSupport CreateColumnSupport();
        IInitializationSupport CreateInitializationSupport();
    }

    public partial interface IBrowsingSupport
    {
        IBrowsableCollection RootObjects { get; }
    }

    public partial interface IColumnSupport
    {
        IList<BrowsableGridColumnInfo> ColumnInfos { get; }
    }

    public partial interface IInitializationSupport
    {
        void SetLayout(Grid grid);
    }

    public static partial class BrowsableGridCreator
    {
        public static Grid CreateGrid(Siemens.Automation.Basics.IWorkingContext workingContext, IGridSupportFactory factory, BrowsableGridSupport.Supports supports)
        {
            var grid = new Grid();
            UpdateGrid(grid, workingContext, factory, supports);
            return grid;
        }

        /// <summary>Fills the grid: one column per column info, one row per root browsable, cells from its property container.</summary>
        public static void UpdateGrid(Grid grid, Siemens.Automation.Basics.IWorkingContext workingContext, IGridSupportFactory factory, BrowsableGridSupport.Supports supports)
        {
            IColumnSupport columns = factory.CreateColumnSupport();
            IBrowsingSupport browsing = factory.CreateBrowsingSupport();
            grid.View.Columns.Clear();
            grid.View.Rows.Clear();
            var names = (columns?.ColumnInfos ?? new List<BrowsableGridColumnInfo>()).Select(c => (string)c.ColumnName).ToList();
            foreach (string n in names) grid.View.Columns.Add(n, n);
            grid.Browsables = browsing?.RootObjects;
            if (grid.Browsables != null)
            {
                for (int i = 0; i < grid.Browsables.Count; i++)
                {
                    object item = grid.Browsables[i];
                    var container = (item as IServiceProvider)?.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    grid.View.Rows.Add(names.Select(n => container?[n]?.PropertyValue).ToArray());
                }
            }
            factory.CreateInitializationSupport()?.SetLayout(grid);
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class Grid
    {
        public Grid()
        {
            View = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            Controls.Add(View);
            Bodies = new List<GridBody> { Body };
            Body.BaseControl = View;
            View.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0 || Browsables == null || e.RowIndex >= Browsables.Count) return;
                Body.OnGridMouseDoubleClick(new GridMouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)
                {
                    RowIdentifier = (Browsables[e.RowIndex] as IServiceProvider)?.GetService(typeof(IPropertyContainer)),
                    ColumnIdentifier = e.ColumnIndex >= 0 ? View.Columns[e.ColumnIndex].Name : null,
                });
            };
        }

        public DataGridView View { get; private set; }
        public IBrowsableCollection Browsables { get; set; }
        public IList<GridBody> Bodies { get; private set; }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class Grid
    {
        /// <summary>A grid placed without a size shows a few rows and columns.</summary>
        protected override System.Drawing.Size DefaultSize { get { return new System.Drawing.Size(500, 150); } }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class GridBody
    {
        internal void OnGridMouseDoubleClick(GridMouseEventArgs e) { GridMouseDoubleClick?.Invoke(this, e); }
    }
}
