/*
 * Wraps a master-copy core object so that it can be browsed, bound and compared like a block.
 * Property reads are split between two sources: names in the Properties list go to the property
 * container of the master copy's first visible part, and all other names go to the master copy's
 * own container. The visible part, its container and the property-name list are each looked up
 * lazily on first use and cached in fields once found. Browsing calls are forwarded to the master
 * copy. Equality and hashing are based on the identity of the visible part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
  public class MasterCopyWrapper : IPropertyContainer, IServiceProvider, IBrowsable, IEquatable<MasterCopyWrapper>
  {
    public ICoreObject MasterCopy { get; }
    /// <summary>
    /// Lazily fetches the first object linked through VisibleParts and caches it. While no visible
    /// part is found, the field stays null, so the lookup runs again on every access.
    /// </summary>
    private ICoreObject VisiblePartCoreObject
    {
      get
      {
        if (m_VisiblePartCoreObject == null)
        {
          // The using block disposes only the returned collection; the element taken from index 0
          // is kept in the field after that.
          using (ICoreObjectCollection visibleParts = MasterCopy.GetLinkedObjects(CoreLibraryObject.VisibleParts.Id, (GetLinkedObjectsFlags)32))
          {
            if (visibleParts != null && visibleParts.Count > 0)
            {
              m_VisiblePartCoreObject = visibleParts[0];
            }
          }
        }
        return m_VisiblePartCoreObject;
      }
    }
    /// <summary>
    /// Resolved through the visible part's IServiceProvider. It stays null, and is retried on later
    /// access, when the visible part is missing or returns no container.
    /// </summary>
    private IPropertyContainer VisiblePartPropertyContainer
    {
      get
      {
        if (m_VisiblePartPropertyContainer == null)
        {
          IServiceProvider serviceProvider = VisiblePartCoreObject as IServiceProvider;
          if (serviceProvider != null)
          {
            m_VisiblePartPropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
          }
        }
        return m_VisiblePartPropertyContainer;
      }
    }

    private ICoreObject m_VisiblePartCoreObject;
    /// <summary>
    /// Cached list behind Properties. Built once from the visible part's property names, then
    /// extended.
    /// </summary>
    private IList<string> m_VisiblePartPropertyNames;
    private IPropertyContainer m_VisiblePartPropertyContainer;

    public MasterCopyWrapper(ICoreObject masterCopy)
    {
      MasterCopy = masterCopy;
    }
    #region IServiceProvider Members

    /// <summary>
    /// Requests for IPropertyContainer return this wrapper rather than an inner container, so the
    /// routing done by the indexer also applies to callers that go through the service provider.
    /// Requests for object return the master copy's Id; any other type yields null.
    /// </summary>
    object IServiceProvider.GetService(Type serviceType)
    {
      if (serviceType == typeof(IPropertyContainer))
      {
        return this;
      }
      if (serviceType == typeof(ICoreObject))
      {
        return MasterCopy;
      }
      if (serviceType == typeof(object))
      {
        return MasterCopy.Id;
      }
      return null;
    }
    #endregion

    #region IPropertyContainer Members

    /// <summary>
    /// A handler is attached to both the master copy's container and the visible part's container,
    /// so a change in either one raises it. Remove must detach from the same two containers for
    /// unsubscription to be complete.
    /// </summary>
    public event EventHandler ObjectChanged
    {
      add
      {
        IPropertyContainer masterCopyContainer = MasterCopy.GetCoreService(typeof(IPropertyContainer)) as IPropertyContainer;
        if (masterCopyContainer != null)
        {
          masterCopyContainer.ObjectChanged += value;
        }
        if (VisiblePartPropertyContainer != null)
        {
          VisiblePartPropertyContainer.ObjectChanged += value;
        }
      }
      remove
      {
        IPropertyContainer masterCopyContainer = MasterCopy.GetCoreService(typeof(IPropertyContainer)) as IPropertyContainer;
        if (masterCopyContainer != null)
        {
          masterCopyContainer.ObjectChanged -= value;
        }
        if (VisiblePartPropertyContainer != null)
        {
          VisiblePartPropertyContainer.ObjectChanged -= value;
        }
      }
    }

    /// <summary>
    /// Built only when the visible part container exists. While it is null, this returns null and
    /// the build is retried on the next access.
    /// </summary>
    public IList<string> Properties
    {
      get
      {
        if (m_VisiblePartPropertyNames == null)
        {
          // The name list from the visible part is modified in place: the core Name attribute is
          // removed and block-level names are added, so the list can contain more names than the
          // visible part container itself provides.
          m_VisiblePartPropertyNames = (VisiblePartPropertyContainer as IPropertyContainer)?.Properties;
          m_VisiblePartPropertyNames?.Add("FinalIcon");
          m_VisiblePartPropertyNames?.Remove("Siemens.Automation.ObjectFrame.ICoreAttributes.Name");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.AbsoluteName");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.Numbering");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.LanguageString");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.ITimestampData.InterfaceModifiedReadOnlyPrecise");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.ITimestampData.CodeModifiedReadOnlyPrecise");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.IPlcHeaderData.HeaderAuthor");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.IPlcHeaderData.HeaderVersion");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.IPlcHeaderData.HeaderFamily");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.LoadMemoryRequirement");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.WorkMemoryRequirement");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.ITimestampData.ModifiedPrecise");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.OptimizationYesNo");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.ITimestampData.LoadRelevantModifiedPrecise");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.ITimestampData.InterfaceModified");
          m_VisiblePartPropertyNames?.Add("PlcLanguages.BlockLogic.Block.ITimestampData.Modified");
        }
        return m_VisiblePartPropertyNames;
      }
    }

    public Siemens.Automation.Basics.DataBinding.IPropertyAdapter this[string name]
    {
      get
      {
        // Example: "FinalIcon" is in the list, so it is read from the visible part.
        // "Siemens.Automation.ObjectFrame.ICoreAttributes.Name" was removed from the list, so it
        // falls through to the master copy. If Properties is null, the comparison yields false and
        // every name is read from the master copy.
        if (Properties?.Contains(name) != true)
        {
          return (MasterCopy.GetCoreService(typeof(IPropertyContainer)) as IPropertyContainer)?[name];
        }
        return VisiblePartPropertyContainer?[name];
      }
    }
    #endregion

    #region IBrowsable Members

    /// <summary>
    /// Each IBrowsable member casts MasterCopy directly, so a master copy that does not implement
    /// IBrowsable throws InvalidCastException here.
    /// </summary>
    public bool IsLink
    {
      get { return ((IBrowsable)MasterCopy).IsLink; }
    }

    public bool IsDeleted
    {
      get { return ((IBrowsable)MasterCopy).IsDeleted; }
    }

    public IBrowsableTypeInfo GetBrowsableType()
    {
      return ((IBrowsable)MasterCopy).GetBrowsableType();
    }

    public bool SupportsMultiRelationQuery
    {
      get { return ((IBrowsable)MasterCopy).SupportsMultiRelationQuery; }
    }

    public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
    {
      return ((IBrowsable)MasterCopy).GetRelatedObjects(relationNames, filter, sorter, preloadAttributes, collectionBehavior);
    }

    #endregion

    #region IEquatable<MasterCopyWrapper> Members

    /// <summary>
    /// Two wrappers are equal when they resolve to the same visible part instance. Two wrappers
    /// that both have no visible part compare equal, because both references are null.
    /// </summary>
    bool IEquatable<MasterCopyWrapper>.Equals(MasterCopyWrapper other)
    {
      if (other == null)
      {
        return false;
      }
      if (ReferenceEquals(this, other))
      {
        return true;
      }
      return ReferenceEquals(VisiblePartCoreObject, other.VisiblePartCoreObject);
    }

    #endregion

    /// <summary>
    /// Uses the same visible part that equality compares, so equal wrappers produce the same hash.
    /// A wrapper without a visible part hashes to 0.
    /// </summary>
    public override int GetHashCode()
    {
      return VisiblePartCoreObject?.GetHashCode() ?? 0;
    }

    public override bool Equals(object obj)
    {
      MasterCopyWrapper other = obj as MasterCopyWrapper;
      return other != null && (this as IEquatable<MasterCopyWrapper>).Equals(other);
    }

    /// <summary>
    /// Null cases are handled first, then the check goes through the overridden Equals into the
    /// visible part comparison.
    /// </summary>
    public static bool operator ==(MasterCopyWrapper masterCopyWrapper1, MasterCopyWrapper masterCopyWrapper2)
    {
      if (ReferenceEquals(masterCopyWrapper1, masterCopyWrapper2))
      {
        return true;
      }
      if (ReferenceEquals(masterCopyWrapper1, null) || ReferenceEquals(masterCopyWrapper2, null))
      {
        return false;
      }
      return masterCopyWrapper1.Equals(masterCopyWrapper2);
    }

    public static bool operator !=(MasterCopyWrapper masterCopyWrapper1, MasterCopyWrapper masterCopyWrapper2)
    {
      return !(masterCopyWrapper1 == masterCopyWrapper2);
    }
  }
}
