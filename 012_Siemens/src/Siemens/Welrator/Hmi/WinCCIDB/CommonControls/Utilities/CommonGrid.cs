using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Implements logic to work with the grid controls
    /// </summary>
    public class CommonGrid
    {
        #region Private Members
        private IWorkingContext m_WorkingContext = null;
        private int m_SelectedIndex = 0;
        private int m_RowCount = 0;
        private Grid m_Grid = null;
        private IBrowsableCollection m_GridBrowsables = null;
        private IPropertyContainer m_SelectedRow = null;
        private DataTable m_Data = null;
        private string m_ConnectionsView = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets/sets grid browsables
        /// </summary>
        public IBrowsableCollection GridBrowsables
        {
            get { return m_GridBrowsables; }
            set { m_GridBrowsables = value; }
        }

        /// <summary>
        /// Gets/sets selected row
        /// </summary>
        public IPropertyContainer SelectedRowContainer
        {
            get { return m_SelectedRow; }
            set { m_SelectedRow = value; }
        }

        // Supports
        private BrowsableGridSupport.Supports m_Supports = BrowsableGridSupport.Supports.Commit;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonGrid"/> class
        /// </summary>
        /// <param name="workingContext">working context</param>
        /// <param name="addNewColumn">indicates to add new column</param>
        public CommonGrid(IWorkingContext workingContext, bool addNewColumn)
        {
            m_WorkingContext = workingContext;

            // Commit is always supported; AddNewRow is added only on request and is applied by the
            // wizard overloads and RefreshGrid.
            if (addNewColumn)
            {
                m_Supports = BrowsableGridSupport.Supports.Commit | BrowsableGridSupport.Supports.AddNewRow;
            }
            else
            {
                m_Supports = BrowsableGridSupport.Supports.Commit;
            }
        }
        #endregion

        #region Create/Update Grid

        /// <summary>
        /// Create the grid view
        /// </summary>
        /// <param name="tableData">tableData</param>
        /// <returns>grid</returns>
        public Grid CreateGrid(DataTable tableData)
        {
            if ((tableData != null) && (m_WorkingContext != null))
            {
                // fetch the browsable list
                m_GridBrowsables = new BrowsableItemCollection(tableData, m_WorkingContext);
                m_Data = tableData;

                // create grid support factory for the grid
                SupportFactory gridSupportFactory = new SupportFactory(m_GridBrowsables, tableData, m_WorkingContext);

                // Starts at the first row; the index is 1-based so that 0 can mean no selection.
                m_SelectedIndex = 1;
                // Baseline for UpdateGrid to tell whether rows were added or removed since this
                // load.
                m_RowCount = tableData.Rows.Count;
                m_Grid = BrowsableGridCreator.CreateGrid(m_WorkingContext, gridSupportFactory, BrowsableGridSupport.Supports.CellSelection);
                // Keeps m_SelectedIndex in step with the user's selection so UpdateGrid can
                // restore it.
                m_Grid.Body.SelectionManager.Select += SelectionManager_Select;
                return m_Grid;
            }

            // Returns null instead of throwing when the table or working context is missing;
            // callers must check the result.
            return null;
        }

        /// <summary>
        /// Create the grid view
        /// </summary>
        /// <param name="tableData">tableData</param>
        /// <param name="workingContext">working context</param>
        /// <returns>grid</returns>
        public static Grid CreateGrid(DataTable tableData, IWorkingContext workingContext)
        {
            if ((tableData != null) && (workingContext != null))
            {
                // fetch the browsable list
                BrowsableItemCollection gridBrowsables = new BrowsableItemCollection(tableData, workingContext);

                // create grid support factory for the grid
                SupportFactory gridSupportFactory = new SupportFactory(gridBrowsables, tableData, workingContext);

                // This static overload leaves selection and row count tracking to the caller.
                return BrowsableGridCreator.CreateGrid(workingContext, gridSupportFactory, BrowsableGridSupport.Supports.CellSelection);
            }

            return null;
        }

        /// <summary>
        /// Update grid view
        /// </summary>
        /// <param name="grid">grid</param>
        /// <param name="tableData">table data</param>
        /// <param name="workingContext">working context</param>
        public static void UpdateGrid(Grid grid, DataTable tableData, IWorkingContext workingContext)
        {
            if ((grid != null) && (grid.Body != null) && (tableData != null) && (workingContext != null))
            {
                // Sets browsable list
                BrowsableItemCollection gridBrowsables = new BrowsableItemCollection(tableData, workingContext);

                // Creates grid support factory for the grid
                var gridSupportFactory = new SupportFactory(gridBrowsables, tableData, workingContext);

                // Updates grid
                BrowsableGridCreator.UpdateGrid(grid, workingContext, gridSupportFactory, BrowsableGridSupport.Supports.None);
            }
        }

        /// <summary>
        /// Update grid view
        /// </summary>
        /// <param name="tableData">table data</param>
        /// <param name="test">use this to register event handler for select event</param>
        public void UpdateGrid(DataTable tableData, SelectedEventHandler test)
        {
            if ((m_Grid != null) && (m_Grid.Body != null))
            {
                // Stored even when null; RefreshGrid later rebuilds the support factory from this
                // table.
                m_Data = tableData;
                if ((tableData != null) && (m_WorkingContext != null))
                {
                    // Sets browsable list
                    m_GridBrowsables = new BrowsableItemCollection(tableData, m_WorkingContext);

                    // Creates grid support factory for the grid
                    var gridSupportFactory = new SupportFactory(m_GridBrowsables, tableData, m_WorkingContext);

                    // Rremvoes the event handler which is already registered during grid creation
                    m_Grid.Body.SelectionManager.Select -= SelectionManager_Select;

                    // Updates grid
                    BrowsableGridCreator.UpdateGrid(m_Grid, m_WorkingContext, gridSupportFactory, BrowsableGridSupport.Supports.None);
                    // Clears any selection carried over from the old data before the tracked row
                    // is selected again.
                    m_Grid.Body.SelectionManager.ClearSelection();

                    // Registers two event handlers, one which tracks selection change and another passed by the caller
                    m_Grid.Body.SelectionManager.Select += SelectionManager_Select;
                    // The caller's handler is removed before it is added, so repeated calls with
                    // the same handler keep a single subscription.
                    m_Grid.Body.SelectionManager.Select -= test;
                    m_Grid.Body.SelectionManager.Select += test;

                    // m_SelectedIndex is 1-based; 0 means no row. When the previous load had no
                    // rows, select the first row of the new data.
                    if (m_RowCount == 0)
                    {
                        m_SelectedIndex = 1;
                    }
                    else if (m_GridBrowsables.Count > m_RowCount)
                    {
                        m_SelectedIndex = m_GridBrowsables.Count;
                    }
                    else if (m_SelectedIndex > m_GridBrowsables.Count)
                    {
                        m_SelectedIndex = m_GridBrowsables.Count;
                    }

                    // Stored after the comparisons above, so they always compare against the
                    // previous load's row count.
                    m_RowCount = tableData.Rows.Count;

                    // Only restores the selection when the 1-based index is in range; an empty
                    // table leaves nothing selected.
                    if ((m_SelectedIndex > 0) && (m_SelectedIndex <= m_GridBrowsables.Count))
                    {
                        var br = m_GridBrowsables[m_SelectedIndex - 1];
                        if (br != null)
                        {
                            m_SelectedRow = (br as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                            if (m_SelectedRow != null)
                            {
                                // Selects every property column of the restored row, so the whole
                                // row is highlighted after the reload.
                                m_Grid.Bodies[0].SelectionManager.CreateSelection(m_SelectedRow.Properties.ToArray<string>(), new object[] { m_GridBrowsables[m_SelectedIndex - 1] });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refresh/Update grid view
        /// </summary>
        public void RefreshGrid()
        {
            // Updates grid
            var gridSupportFactory = new SupportFactory(m_GridBrowsables, m_Data, m_WorkingContext, m_ConnectionsView);
            // Reuses the last browsables and data without re-reading them and applies m_Supports,
            // so the add-new-row option chosen in the constructor stays in effect.
            BrowsableGridCreator.UpdateGrid(m_Grid, m_WorkingContext, gridSupportFactory, m_Supports);
        }

        #endregion

        #region Create/Update Grid for OPC Wizards

        /// <summary>
        /// Create the grid view for OPC Wizards.
        /// </summary>
        /// <param name="tableData">table data</param>
        /// <param name="workingContext">working context</param>
        /// <param name="coreObj">core object</param>
        /// <param name="connectionsView">connections view name</param>
        /// <param name="defaultRow">default empty row visible</param>
        /// <returns>grid</returns>
        public Grid CreateGrid(DataTable tableData, IWorkingContext workingContext, ICoreObject coreObj, string connectionsView, bool defaultRow = false)
        {
            DataTable tableInfo = null;
            // Kept for the UpdateGrid and RefreshGrid calls that follow, which have no connections
            // view parameter.
            m_ConnectionsView = connectionsView;
            if (tableData != null)
            {
                // Works on a copy so the default row added below never changes the caller's table.
                tableInfo = tableData.Copy();
            }

            if (defaultRow)
            {
                // Runs before the null check below; GetModifiedTable returns a null table
                // unchanged.
                tableInfo = GetModifiedTable(tableInfo, connectionsView);
            }

            if ((tableInfo != null) && (workingContext != null))
            {
                // Fetches the browsable list
                m_GridBrowsables = new BrowsableItemCollection(tableInfo, workingContext, coreObj);
                m_Data = tableInfo;

                // Creates grid support factory for the grid
                SupportFactory gridSupportFactory = new SupportFactory(m_GridBrowsables, tableInfo, workingContext, connectionsView);

                // Creates grid
                return m_Grid = BrowsableGridCreator.CreateGrid(workingContext, gridSupportFactory, BrowsableGridSupport.Supports.CellSelection | m_Supports);
            }

            return null;
        }

        /// <summary>
        /// Updates grid view.
        /// </summary>
        /// <param name="grid">grid</param>
        /// <param name="tableData">table data</param>
        /// <param name="workingContext">working context</param>
        /// <param name="coreObj">core object</param>
        /// <param name="defaultRow">default empty row visible</param>
        public void UpdateGrid(Grid grid, DataTable tableData, IWorkingContext workingContext, ICoreObject coreObj, bool defaultRow = false)
        {
            DataTable tableInfo = null;
            if (tableData != null)
            {
                tableInfo = tableData.Copy();
            }

            if (defaultRow)
            {
                // Uses the view name stored by the wizard CreateGrid; if that was never called,
                // the name is null and no default row is added.
                tableInfo = GetModifiedTable(tableInfo, m_ConnectionsView);
            }

            if ((grid != null) && (grid.Body != null) && (tableInfo != null) && (workingContext != null)
                )
            {
                // Sets browsable list
                m_GridBrowsables = new BrowsableItemCollection(tableInfo, workingContext, coreObj);
                m_Data = tableInfo;

                // Creates grid support factory for the grid
                var gridSupportFactory = new SupportFactory(m_GridBrowsables, tableInfo, workingContext, m_ConnectionsView);

                // Updates grid
                BrowsableGridCreator.UpdateGrid(grid, workingContext, gridSupportFactory, m_Supports);
            }
        }

        /// <summary>
        /// Get the modified table data
        /// </summary>
        /// <param name="tableData">original table data</param>
        /// <param name="connectionsView">connections view name</param>
        /// <returns>modified data</returns>
        private DataTable GetModifiedTable(DataTable tableData, string connectionsView)
        {
            try
            {
                if ((tableData != null) && !string.IsNullOrEmpty(connectionsView))
                {
                    // These views get a four-column default row; every other view gets a
                    // two-column row. The table's column layout has to match the count used.
                    if ((connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ProviderConnectionView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConnectionView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.OPCXML.ProviderConnectionView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.OPCXML.ConsumerConnectionView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.OPCItemsView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ProviderOPCItemsView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ProviderConnectionView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ConsumerConnectionView") ||
                        (connectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUASettingsData"))
                    {
                        // Fails with ArgumentException when the table has fewer columns than
                        // values, which empties the table below.
                        tableData.Rows.Add(new Object[] { "<Default Column>", string.Empty, string.Empty, string.Empty });
                    }
                    else
                    {
                        tableData.Rows.Add(new Object[] { "<Default Column>", string.Empty });
                    }
                }
            }
            catch (ArgumentException)
            {
                // On a failed add the whole table is emptied rather than keeping a partial result;
                // the grid then shows no rows.
                tableData.Rows.Clear();
            }
            catch (InvalidCastException)
            {
                tableData.Rows.Clear();
            }
            catch (DataException)
            {
                tableData.Rows.Clear();
            }

            // Returns the same instance it was given, with the default row added, with its rows
            // cleared, or unchanged.
            return tableData;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets selected row
        /// </summary>
        /// <param name="e">sselect event args</param>
        /// <returns>selected row as propertycontainer</returns>
        public static IPropertyContainer SelectedRow(SelectEventArgs e)
        {
            if (e == null)
            {
                // A null argument throws, so the null test on e below is always true.
                throw new ArgumentNullException("e");
            }

            IPropertyContainer container = null;
            if (e != null && e.SelectedAreas != null && e.SelectedAreas.Count > 0)
            {
                // Fetch the information about what are the rows selected.
                BrowsableItem browsable = null;
                Selection selection = e.SelectedAreas;
                SelectionDescription description = selection.SelectionAreaList[0] as SelectionDescription;
                // The loop keeps only the last key, so with several rows in the first area the
                // last one enumerated wins. Hashtable order is not defined.
                foreach (DictionaryEntry kvp in description.SelectedRowsHash)
                {
                    browsable = kvp.Key as BrowsableItem;
                }
                // Assumes the first area lists at least one row and that its key is a
                // BrowsableItem; otherwise this dereferences null.
                container = browsable.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }

            return container;
        }

        /// <summary>
        /// Gets selected multiple rows
        /// </summary>
        /// <param name="e">select event args</param>
        /// <returns>selected rows as propertycontainer</returns>
        public static IPropertyContainer[] SelectedRows(SelectEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            List<IPropertyContainer> containers = new List<IPropertyContainer>();
            if (e != null && e.SelectedAreas != null && e.SelectedAreas.Count > 0)
            {
                // Collects the rows of every selected area; a row that appears in two areas is
                // added twice.
                foreach (SelectionDescription description in e.SelectedAreas.SelectionAreaList)
                {
                    // Fetching the information about what are the rows selected.
                    foreach (DictionaryEntry kvp in description.SelectedRowsHash)
                    {
                        BrowsableItem browsable = kvp.Key as BrowsableItem;
                        // Adds null when an item does not provide an IPropertyContainer.
                        containers.Add(browsable.GetService(typeof(IPropertyContainer)) as IPropertyContainer);
                    }
                }
            }

            return containers.ToArray();
        }

        /// <summary>
        /// SelectionManager event handler of grid view
        /// </summary>
        /// <param name="sender">the object which raised the event</param>
        /// <param name="e">an object that contains the event data</param>
        void SelectionManager_Select(Object sender, SelectEventArgs e)
        {
            // The match below uses reference equality, so the index updates only when the grid
            // hands back the same container instances.
            IPropertyContainer selectedContainer = SelectedRow(e);
            // Scans every item rather than stopping at the first match, so the last matching item
            // sets the index.
            for (int i = 0; i < m_GridBrowsables.Count; i++)
            {
                IBrowsable br = m_GridBrowsables[i];
                if (br != null)
                {
                    IPropertyContainer container = (br as IServiceProvider).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    if (container == selectedContainer)
                    {
                        // Stored 1-based to match the convention in UpdateGrid; when nothing
                        // matches, the previous index is kept.
                        m_SelectedIndex = i + 1;
                    }
                }
            }
        }
        #endregion
    }
}
