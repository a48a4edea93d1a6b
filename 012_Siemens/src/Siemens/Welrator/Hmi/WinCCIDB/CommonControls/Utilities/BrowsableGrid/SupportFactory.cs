/*
 * Builds the support objects the browsable grid asks for, all from state given at construction.
 * Browsing support gets the root collection and column support gets the DataTable. Drag-and-drop
 * support gets the working context, the optional connections view and an empty browsable provider.
 * Context menu, sorting, tooltip and custom view data factories return null. Each call to a
 * non-null factory returns a new instance.
 */
using System.Data;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    internal class SupportFactory : IGridSupportFactory
    {
        #region Private Fields

        private IBrowsableCollection m_RootObjects;
        private DataTable m_TableData;
        private Automation.Basics.IWorkingContext m_WorkingContext;
        private string m_ConnectionsView;

        #endregion

        #region Constructors
        /// <summary>
        /// SupportFactory.
        /// </summary>
        public SupportFactory(IBrowsableCollection collection, DataTable tableData, Automation.Basics.IWorkingContext workingContext)
        {
            // The three-argument constructor leaves the connections view null, and
            // CreateDragDropSupport then passes it on as null.
            m_RootObjects = collection;
            m_TableData = tableData;
            // Sets the caller's table to en-US, the same setting ColumnSupporter and
            // ItemPropertyContainer apply to it again.
            m_TableData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            m_WorkingContext = workingContext;
        }

        public SupportFactory(IBrowsableCollection collection, DataTable tableData, Automation.Basics.IWorkingContext workingContext, string connectionsView)
        {
            m_RootObjects = collection;
            m_TableData = tableData;
            m_TableData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            m_WorkingContext = workingContext;
            // Kept only to be handed to the drag-and-drop support.
            m_ConnectionsView = connectionsView;
        }
        #endregion 
        #region IGridSupportFactory Member

       
        public IBrowsingSupport CreateBrowsingSupport()
        {
            return new BrowsingSupporter(m_RootObjects);
        }

        public IColumnSupport CreateColumnSupport()
        {
            return new ColumnSupporter(m_TableData);
        }

        public IContextMenuSupport CreateContextMenuSupport()
        {
            return null;
        }

        public IDragDropSupport CreateDragDropSupport()
        {
            // Creates a new StandardDragDropSupport on each call, with a fresh empty browsable
            // provider and null as the last argument.
            return new StandardDragDropSupport(m_WorkingContext, m_ConnectionsView, new Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData.EmptyBrowsableProvider() , null);
        }

        public Siemens.Automation.UI.Controls.Grid.IViewData CreateCustomViewData()
        {
            return null;
        }

        public IInitializationSupport CreateInitializationSupport()
        {
            return new BrowsableInitializationSupport();
        }

        public ICreateNewObjectSupport CreateNewObjectSupport()
        {
            return new BrowsableCreateNewObjectSupport();
        }

        public ISortingSupport CreateSortingSupport()
        {
            return null; 
        }

        public IToolTipSupport CreateToolTipSupport()
        {
            return null;
        }
        
        /// <summary>
        /// This overload ignores the supports it is given and also returns null.
        /// </summary>
        public Siemens.Automation.UI.Controls.Grid.IViewData CreateCustomViewData(IColumnSupport columnSupport, IBrowsingSupport browsingSupport)
        {
            return null;
        }

        #endregion
    }
}
