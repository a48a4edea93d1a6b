/*
 * Gives the grid its root objects: the collection passed to the constructor is returned as is.
 * Filter and sorter requests are accepted and discarded, there is no browsable provider, and the
 * view data structure is None.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    internal class BrowsingSupporter:IBrowsingSupport
    {
        #region IBrowsingSupport Member

        private IBrowsableCollection m_RootObjects;

        /// <summary>
        /// Keeps the caller's collection reference as it is, without copying it.
        /// </summary>
        public BrowsingSupporter(IBrowsableCollection rootObjects)
        {
            m_RootObjects = rootObjects;
        }
        public Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData.IBrowsableProvider BrowsableProvider
        {
            get { return null ; }
        }

        public IBrowsableCollection RootObjects
        {
            get { return m_RootObjects ; }
        }

        public void SetFilter(IBrowsingFilter filter)
        {
            // do nothing
        }

        public void SetSorter(IBrowsingSorter sorter)
        {
            // do nothing
        }

        public ViewDataStructure ViewDataStructure
        {
            get { return ViewDataStructure.None ; }
        }

        #endregion
    }
}
