// Stand-in (part 014): the host's browsable collection: a list of browsables with an optional filter and sorter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.Basics.Browsing
{
    public partial class BrowsableCollection : IBrowsableCollection, IBrowsableCollectionEvents, IEnumerable<IBrowsable>, IDisposable
    {
        private readonly List<IBrowsable> m_Items = new List<IBrowsable>();
        private IBrowsingFilter m_Filter;
        private int m_SuspendCount;

        public BrowsableCollection()
        {
        }

        public BrowsableCollection(BrowsableCollectionBehavior behavior)
        {
            Behavior = behavior;
        }

        public BrowsableCollection(IEnumerable<IBrowsable> items)
            : this(items == null ? null : items.ToList(), null, null, BrowsableCollectionBehavior.None)
        {
        }

        public BrowsableCollection(ICollection collection, IBrowsingSorter sorter, IBrowsingFilter filter, BrowsableCollectionBehavior behavior)
        {
            m_Filter = filter;
            Behavior = behavior;
            if (collection != null)
                m_Items.AddRange(collection.Cast<IBrowsable>().Where(b => filter == null || filter.MatchesFilter(b)));
            ApplySorter(sorter);
        }

        public BrowsableCollectionBehavior Behavior { get; private set; }

        public int Count => m_Items.Count;

        public IBrowsable this[int index] => m_Items[index];

        /// <summary>Raised after the content changed, unless events are suspended.</summary>
        public event EventHandler<BrowsableCollectionChangedEventArgs> CollectionChangedEvent;

        public virtual void Add(IBrowsable item)
        {
            m_Items.Add(item);
            OnChanged();
        }

        public bool Contains(IBrowsable item) => m_Items.Contains(item);

        public void RemoveAt(int index)
        {
            m_Items.RemoveAt(index);
            OnChanged();
        }

        public bool ApplyFilter(IBrowsingFilter filter)
        {
            m_Filter = filter;
            if (filter != null)
                m_Items.RemoveAll(b => !filter.MatchesFilter(b));
            OnChanged();
            return true;
        }

        /// <summary>Sorts with the sorter when it compares browsables; other sorters leave the order as it is.</summary>
        public bool ApplySorter(IBrowsingSorter sorter)
        {
            if (!(sorter is IComparer<IBrowsable> comparer))
                return false;
            m_Items.Sort(comparer);
            return true;
        }

        public IBrowsingFilter CloneFilter() => m_Filter;

        public void SuspendEvents() => m_SuspendCount++;

        public void ResumeEvents()
        {
            if (m_SuspendCount > 0 && --m_SuspendCount == 0)
                OnChanged();
        }

        private void OnChanged()
        {
            if (m_SuspendCount == 0)
                CollectionChangedEvent?.Invoke(this, new BrowsableCollectionChangedEventArgs());
        }

        public IEnumerator<IBrowsable> GetEnumerator() => m_Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        IEnumerator IBrowsableCollection.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
