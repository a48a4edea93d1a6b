/*
 * Sets the grid's look once at initialization: row headers shown, a relationless body view,
 * scroll-always selection, and both vertical and horizontal separator lines.
 */
using Siemens.Automation.FrameApplication.BrowsableGridSupport;

using Siemens.Automation.UI.Controls.Grid;
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    class BrowsableInitializationSupport :IInitializationSupport 
    {
        #region IInitializationSupport Member

        /// <summary>
        /// Only sets properties on the passed grid, so a null grid throws when its first member is
        /// read.
        /// </summary>
        public void SetLayout(Grid grid)
        {
            grid.RowHeader.RowHeaderVisible = true;
            grid.Body.GridViewMode = ViewMode.Relationless;
            grid.Body.SelectionManager.SelectionMode = SelectionMode.ScrollSelectionAlways;
            grid.GridLayout.VerticalSeparatorsVisible = true;
            grid.GridLayout.HorizontalSeparatorsVisible = true; ;
        }

        #endregion
    }
}
