using System;
using System.Collections;
using System.Data;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    /// <summary>
    /// Provides the browsable collection of internal datatable item
    /// </summary>
    internal class BrowsableItemCollection : IBrowsableCollection
    {
        /// <summary>
        /// Data table used to fill grid view
        /// </summary>
        private DataTable m_TableData;

        /// <summary>
        /// browsable collection generated based on Data Table item
        /// </summary>
        private Hashtable m_BrowsableCollection;

        /// <summary>
        /// collection of browsable item
        /// </summary>
        public Hashtable BrowsableCollection
        {
            get { return m_BrowsableCollection; }
            // A replacement table must also use int keys 0 to Count - 1, or the indexer and
            // IndexOf return null or miss items.
            set { m_BrowsableCollection = value; }
        }

        /// <summary>
        /// Construct Object
        /// </summary>
        public BrowsableItemCollection(DataTable tableData, IWorkingContext workingContext)
        {
            m_TableData = tableData;
            // Forces en-US on the caller's table, so culture-sensitive string comparison, sorting
            // and expression evaluation in the table do not depend on the machine culture. A null
            // table fails here.
            m_TableData.Locale = CultureInfo.CreateSpecificCulture("en-US");
            m_BrowsableCollection = new Hashtable();

            for (int i = 0; i < tableData.Rows.Count; i++)
            {
                BrowsableItem browsableItem = new BrowsableItem(tableData.Rows[i], i, workingContext);

                // The key is the row position, so a table with 3 rows gives keys 0, 1 and 2. The
                // indexer and IndexOf rely on keys running from 0 to Count - 1. Rows added to the
                // table later are not picked up.
                m_BrowsableCollection.Add(i, browsableItem);
            }
        }

        /// <summary>
        /// Construct Object with the core object passed to each item
        /// </summary>
        public BrowsableItemCollection(DataTable tableData, IWorkingContext workingContext, ICoreObject coreObj)
        {
            m_TableData = tableData;
            m_TableData.Locale = CultureInfo.CreateSpecificCulture("en-US");
            m_BrowsableCollection = new Hashtable();

            for (int i = 0; i < tableData.Rows.Count; i++)
            {
                BrowsableItem browsableItem = new BrowsableItem(tableData.Rows[i], i, workingContext, coreObj);

                // Same keying as the other constructor: the row position is the key.
                m_BrowsableCollection.Add(i, browsableItem);
            }
        }

        /// <summary>
        /// This function apply the filter on the viewer control
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool ApplyFilter(IBrowsingFilter filter)
        {
            // False reports that no filter was applied.
            return false;
        }

        /// <summary>
        /// This function apply the sorter on viewer control
        /// </summary>
        /// <param name="sorter"></param>
        /// <returns></returns>
        public bool ApplySorter(IBrowsingSorter sorter)
        {
            // False reports that no sorter was applied.
            return false;
        }

        /// <summary>
        /// This property get the behavior of browsable collection
        /// </summary>
        public BrowsableCollectionBehavior Behavior
        {
            get { return BrowsableCollectionBehavior.Dynamic; }
        }

        /// <summary>
        /// This function return the clone of Browsing filter for preview
        /// </summary>
        /// <returns></returns>
        public IBrowsingFilter CloneFilter()
        {
            return null;
        }

        /// <summary>
        /// This function return the clone of  Browsing sorter
        /// </summary>
        /// <returns></returns>
        public IBrowsingSorter CloneSorter()
        {
            return null;
        }

        /// <summary>
        /// This function search the existence of browsable item in collection
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(IBrowsable value)
        {
            // ContainsValue scans every value and compares with Equals.
            if (m_BrowsableCollection != null && m_BrowsableCollection.Count > 0 && m_BrowsableCollection.ContainsValue(value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function return the index 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(IBrowsable value)
        {
            if (m_BrowsableCollection != null && m_BrowsableCollection.Count > 0)
            {
                for (int i = 0; i < m_BrowsableCollection.Count; i++)
                {
                    IBrowsable currentItem = m_BrowsableCollection[i] as IBrowsable;

                    // This is a reference comparison between the two interface references.
                    if (currentItem == value)
                    {
                        return i;
                    }
                }
            }
            // An absent item yields -1, which no item position can have.
            return -1;
        }

        /// <summary>
        /// The following property is used to gets PageSize
        /// </summary>
        public int PageSize
        {
            // No paging: the getter always reports 0 and the setter ignores its value.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// The following property is used to gets the preload attributes.
        /// </summary>
        public string[] PreloadAttributes
        {
            get { return new string[0]; }
            set { }
        }

        /// <summary>
        /// This method refreesh the data of browsing collection
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// This property return the item of browsable item collection
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IBrowsable this[int index]
        {
            get
            {
                if (index >= 0 && m_BrowsableCollection != null && m_BrowsableCollection.Count > 0)
                {
                    // An index with no key, such as one at or beyond Count, gives null from the
                    // Hashtable rather than an exception.
                    return m_BrowsableCollection[index] as IBrowsable;
                }
                return null;
            }
        }

        public void CopyTo(System.Array array, int index)
        {
        }

        /// <summary>
        /// This property return the total munber of browsable collection obkect
        /// </summary>
        public int Count
        {
            get
            {
                if (m_BrowsableCollection != null)
                {
                    return m_BrowsableCollection.Count;
                }
                return 0;
            }
        }

        /// <summary>
        ///  This proeprty return the checker that object is syschronized or not
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// This  property return the synchronization root of the collection
        /// </summary>
        public object SyncRoot
        {
            // No lock object is offered, and IsSynchronized is false.
            get { return null; }
        }

        /// <summary>
        /// This method return the enumerator of the browsable object
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumeration is inactive, so items are reached through Count and the indexer.
            return null;
        }

        /// <summary>
        /// This method is used to clean the objects
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is used to clean the objects
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_TableData != null)
                {
                    // The collection owns the table passed to its constructor, and disposing it
                    // here affects every other holder of that table. Clearing the field makes a
                    // second Dispose do nothing.
                    m_TableData.Dispose();
                    m_TableData = null;
                }

                if (m_BrowsableCollection != null)
                {
                    m_BrowsableCollection = null;
                }
            }
        }
    }
}
