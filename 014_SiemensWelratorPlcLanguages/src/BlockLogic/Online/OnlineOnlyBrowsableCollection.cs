/*
 * A BrowsableCollection of online-only objects that keeps itself current. It is seeded with an
 * initial list, checks that list for duplicates, and subscribes to the observer's change event.
 * When a reported list differs from the current contents after filtering, the contents are
 * replaced while events are suspended and then re-sorted. Disposing the collection unsubscribes
 * from the observer and disposes it, so the collection owns the observer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// Browsable collection for updating dynamically 
  /// the reported online-only blocks from online-only blocks list
  /// </summary>
  /// <remarks>To be used in CFC only</remarks>
  internal class OnlineOnlyBrowsableCollection : BrowsableCollection
  {
    private readonly IOnlineOnlyObjectsObserver m_onlineOnlyObjectsObserver = null;
    /// <summary>
    /// The sorter is kept so it can be reapplied after each update.
    /// </summary>
    private readonly IBrowsingSorter m_Sorter = null;

    public OnlineOnlyBrowsableCollection(IOnlineOnlyObjectsObserver onlineOnlyObjectsObserver,
                                         ICollection collection, IBrowsingSorter sorter,
                                         IBrowsingFilter filter)
      : base(collection, sorter, filter, BrowsableCollectionBehavior.None)
    {
      // This runs after the base constructor has already received the collection.
      if ( onlineOnlyObjectsObserver == null )
      {
        throw new ArgumentNullException("onlineOnlyObjectsObserver");
      }

      // Throws on the first repeated item, so a collection with duplicates is never fully
      // constructed or subscribed.
      CheckForDuplicates();

      m_Sorter = sorter;

      m_onlineOnlyObjectsObserver = onlineOnlyObjectsObserver;
      m_onlineOnlyObjectsObserver.OnlineOnlyObjectsChanged += OnCollectionChanged;
    }

    private void OnCollectionChanged(object sender, OnlineOnlyCollectionChangedEventArgs eventArgs)
    {
      if ( sender == null || eventArgs == null )
      {
        return;
      }

      // Compares by reference, so events raised by any other observer are ignored.
      if ( !(this.m_onlineOnlyObjectsObserver == sender) )
      {
        return;
      }

      if (null != eventArgs.ChangeList)
        UpdateCollection(eventArgs.ChangeList);
    }

    private void UpdateCollection(ICollection reportedOnlineOnlyCollections)
    {
      var sortRequired = false;

      // The removals and re-adds happen while events are suspended.
      SuspendEvents();

      if (reportedOnlineOnlyCollections != null)
        sortRequired = CollectionNeedUpdate(reportedOnlineOnlyCollections) &&
                       UpdateOnlineOnlyCollection(reportedOnlineOnlyCollections);

      ResumeEvents();

      if ( sortRequired )
      {
        // Sorting happens only after events resume.
        ApplySorter(m_Sorter);
      }
    }

    private bool CollectionNeedUpdate(ICollection reportedOnlineOnlyCollections)
    {
      // The reported list is filtered before comparing. For example, current {A,B} and reported
      // {A,B,C} with a filter rejecting C gives filtered {A,B}: same count, all contained, so no
      // update.
      var localFilter = CloneFilter();

      var newOnlineOnlys =
        reportedOnlineOnlyCollections.Cast<IBrowsable>()
                                     .Where(b => localFilter == null || localFilter.MatchesFilter(b))
                                     .ToList();

      if (Count != newOnlineOnlys.Count)
        return true;

      return newOnlineOnlys.Any(onlineOnlyObject => !Contains(onlineOnlyObject));
    }

    private bool UpdateOnlineOnlyCollection(ICollection reportedOnlineOnlyCollections)
    {
      while ( Count > 0 ) RemoveAt(0);

      // All items were removed first. Contains skips repeats within the reported list, so each
      // object appears once.
      foreach (IBrowsable onlineOnlyObject in reportedOnlineOnlyCollections)
      {
        if ( !Contains(onlineOnlyObject))
          Add(onlineOnlyObject);
      }

      return true;
    }

    private void CheckForDuplicates()
    {
      // Uses List.Contains with the item's own equality; the check is quadratic in the item count.
      var tempList = new List<IBrowsable>();
      var e = GetEnumerator();

      while ( e.MoveNext() )
      {
        var item = (IBrowsable) e.Current;
        if ( tempList.Contains(item) )
        {
          throw new InvalidOperationException(
            "Duplicate browsable: " + item + " found in given collection. Please check input parameter collection.");
        }

        tempList.Add(item);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Both unsubscribes and disposes the observer, so it cannot be reused after this collection
      // is disposed.
      if (m_onlineOnlyObjectsObserver != null)
      {
        m_onlineOnlyObjectsObserver.OnlineOnlyObjectsChanged -= OnCollectionChanged;
        m_onlineOnlyObjectsObserver.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
