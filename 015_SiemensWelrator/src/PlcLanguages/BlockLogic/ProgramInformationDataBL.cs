/*
 * Keeps per-controller program information for a core object. It lazily loads three XML task card
 * settings documents and a modification timestamp from the object's program information attribute
 * set, caches them, and writes the changed ones back only when the framework calls Flush. Setters
 * record pending writes as bit flags and ask the core object for a flush only when the first flag
 * is set, so Flush must run to clear them. It also keeps a partname-to-legacy-function map and a
 * least-recently-used version check cache that is replaced whenever the timestamp changes, and it
 * reacts when its core object is deleted or has attributes updated. A second class exposes the
 * MaxLoadMemory attribute of the object's expando information as a property adapter, subscribing
 * to update and read notifications while handlers are attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.Transaction;
using Siemens.Automation.ProjectManager;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Library.Core.Communication;

using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Lang.Block.Compiler.Internal.Interface;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Symbols.Internal;
using Siemens.Welrator.PlcLanguages.PLInterface;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
  #region BusinessLogic
  /// <summary>
  /// Business logic attached to a core object under a service cookie. The factory passed to the
  /// constructor is told when the controller is deleted or exchanged.
  /// </summary>
  class ProgramInformationDataBL : IBusinessLogicObject, IProgramInformationDataBL, IFlushHook, ICoreHook, IBusinessLogicNotification, IServiceProvider, IPropertyContainerExtender
  {
    /// <summary>
    /// Each member is a separate bit so several pending saves can be combined, e.g. setting
    /// LibraryTaskCardSettings (1) and ElementTaskCardSettingsCurrent (2) leaves 3, and Flush tests
    /// each bit on its own.
    /// </summary>
    [Flags]
    private enum ProgramInformationDataFlushActions
    {
      /// <summary>
      /// Zero means nothing is pending; Flush returns early on it and SetFlushFlag uses it to
      /// decide whether a new flush request is needed.
      /// </summary>
      None                                        = 0,
      SaveLibraryTaskCardSettings                 = 1,
      SaveElementTaskCardSettingsCurrent          = 2,
      SaveLibraryTaskCardSettingsCurrent          = 4,
      SaveLastTaskCardSettingsModification        = 8
    }

    /// <summary>
    /// Full property names reported through IPropertyContainerExtender.Properties; each is the
    /// access prefix, a dot and the attribute name, which the indexer splits again at the last dot.
    /// </summary>
    private static readonly string[] s_PropertyNames = new string[] {
      s_AccessPrefix + "." + PropertyAdapterProgramInformation.c_AttributeMaxLoadMemory,
     };

    private ICoreObject m_CoreObject;

    /// <summary>
    /// Read once in the constructor and handed to the factory when the core object is deleted.
    /// </summary>
    private readonly ICoreObject m_ControllerTarget;
    /// <summary>
    /// Needed both to request a flush from the core object and to detach this business logic on
    /// deletion.
    /// </summary>
    private readonly int m_ServiceCookie;
    private ProgramInformationDataFactory m_ProgramInformationDataFactory;
    private IMDDServiceFactoryInternal m_ImddServiceFactory;

    /// <summary>
    /// Resolved on first use by ProgramInformationSourceData; every persisted value is read from
    /// and written to this attribute set.
    /// </summary>
    private IProgramInformationSourceData m_ProgramInformationSourceData;
    /// <summary>
    /// For the three documents, null means not loaded yet or stored blob empty, and the getters
    /// then try to load again.
    /// </summary>
    private XmlDocument m_ElementTaskCardSettingsCurrent;
    private XmlDocument m_LibraryTaskCardSettings;
    private XmlDocument m_LibraryTaskCardSettingsCurrent;

    /// <summary>
    /// A zero-tick DateTime marks the value as not loaded; the getter reloads when Ticks is 0 and
    /// OnModelChanged resets it to that state to force a re-read.
    /// </summary>
    private DateTime m_LastTaskCardSettingsModification = new DateTime();
    /// <summary>
    /// Bitwise OR of all saves requested since the last Flush; only Flush clears it.
    /// </summary>
    private ProgramInformationDataFlushActions m_FlushAction;
    private const string s_AccessPrefix = "PlcLanguages.BlockLogic.ProgramInformation";

    private IProgramInformationSourceData ProgramInformationSourceData
    {
      get
      {
        // If the lookup gives null, the ?? runs again on the next access, so the attribute set is
        // retried until found and then kept.
        return m_ProgramInformationSourceData ?? (m_ProgramInformationSourceData = CoreObject.GetAttributeSet(typeof(IProgramInformationSourceData)) as IProgramInformationSourceData);
      }
    }

    /// <summary>
    /// Created on the first AddLegacyFunction call; it is kept in memory only and never written by
    /// Flush.
    /// </summary>
    PEDictionary<string, string> m_Partname2LF;

    /// <summary>
    /// On all following setters SetFlushFlag should be called, otherwise
    /// the content will not saved at all.
    /// </summary>
    public XmlDocument ElementTaskCardSettingsCurrent
    {
      get
      {
        if (m_ElementTaskCardSettingsCurrent == null)
        {
          CoreXmlBlob xmlBlob = ProgramInformationSourceData.ElementTaskCardSettingsCurrent;
          // Only a non-empty stored blob is parsed; otherwise null is returned and the next call
          // tries again.
          if (xmlBlob != null && xmlBlob.Length > 0)
          {
            m_ElementTaskCardSettingsCurrent = xmlBlob.LoadAsXmlDocument();
          }
        }
        return m_ElementTaskCardSettingsCurrent;
      }
      set
      {
        // Only the reference is kept, and Flush serializes whatever this document holds at flush
        // time, so edits made to it before the next Flush are saved too.
        m_ElementTaskCardSettingsCurrent = value;
        // we modified the content   so update timestamp and save the content later
        LastTaskCardSettingsModification = DateTimeExtensions.EnhancedUtcNow;
        // Marks this document for the next Flush; the timestamp set above is flagged separately by
        // its own setter.
        SetFlushFlag(ProgramInformationDataFlushActions.SaveElementTaskCardSettingsCurrent);
      }
    }

    /// <summary>
    /// On all following setters SetFlushFlag should be called, otherwise
    /// the content will not saved at all.
    /// </summary>
    public XmlDocument LibraryTaskCardSettings
    {
      get
      {
        if (m_LibraryTaskCardSettings == null)
        {
          CoreXmlBlob xmlBlob = ProgramInformationSourceData.LibraryTaskCardSettings;
          // Same lazy load as ElementTaskCardSettingsCurrent: a null or zero-length blob leaves
          // the field null.
          if (xmlBlob != null && xmlBlob.Length > 0)
          {
            m_LibraryTaskCardSettings = xmlBlob.LoadAsXmlDocument();
          }
        }
        return m_LibraryTaskCardSettings;
      }
      set
      {
        m_LibraryTaskCardSettings = value;
        // we modified the content   so update timestamp and save the content later
        LastTaskCardSettingsModification = DateTimeExtensions.EnhancedUtcNow;
        // Without this flag the new document would stay in memory and never reach the source data.
        SetFlushFlag(ProgramInformationDataFlushActions.SaveLibraryTaskCardSettings);
      }
    }

    /// <summary>
    /// On all following setters SetFlushFlag should be called, otherwise
    /// the content will not saved at all.
    /// </summary>
    public XmlDocument LibraryTaskCardSettingsCurrent
    {
      get
      {
        if (m_LibraryTaskCardSettingsCurrent == null)
        {
          CoreXmlBlob xmlBlob = ProgramInformationSourceData.LibraryTaskCardSettingsCurrent;
          // Same lazy load rule: only a blob with content is turned into an XmlDocument.
          if (xmlBlob != null && xmlBlob.Length > 0)
          {
            m_LibraryTaskCardSettingsCurrent = xmlBlob.LoadAsXmlDocument();
          }
        }
        return m_LibraryTaskCardSettingsCurrent;
      }
      set
      {
        m_LibraryTaskCardSettingsCurrent = value;
        // we modified the content   so update timestamp and save the content later
        LastTaskCardSettingsModification = DateTimeExtensions.EnhancedUtcNow;
        // Flagged so Flush writes this document; the timestamp is flagged by its own setter.
        SetFlushFlag(ProgramInformationDataFlushActions.SaveLibraryTaskCardSettingsCurrent);
      }
    }
    /// <summary>
    /// On all following setters SetFlushFlag should be called, otherwise
    /// the content will not saved at all.
    /// </summary>
    public DateTime LastTaskCardSettingsModification
    {
      get
      {
        // Zero ticks means nothing loaded yet, or a reset from OnModelChanged.
        if (m_LastTaskCardSettingsModification.Ticks == 0)
        {
          // Without source data the current UTC time is used so a non-zero value is returned, but
          // that value is not flagged for saving.
          if (ProgramInformationSourceData != null)
          {
            m_LastTaskCardSettingsModification = ProgramInformationSourceData.LastTaskCardSettingsModification;
          }
          else
          {
            m_LastTaskCardSettingsModification = DateTimeExtensions.EnhancedUtcNow;
          }
        }
        return m_LastTaskCardSettingsModification;
      }
      set
      {
        m_LastTaskCardSettingsModification = value;
        // A new instance of capacity 500 replaces the old one, so a caller still holding the
        // earlier VersionCheckCache reference keeps its own entries while new lookups start empty.
        m_KeyVersionCheckResultHt = new PELeastRecentlyUsedCache<string, LVSDefines.VersionCheckResult>(500); // only empty   do not delete the cache
        // Flags the timestamp so Flush copies it to the source data.
        SetFlushFlag(ProgramInformationDataFlushActions.SaveLastTaskCardSettingsModification);
      }
    }

    public void AddLegacyFunction(string partname, string legacyfunction)
    {
      if (m_Partname2LF == null)
      {
        m_Partname2LF = new PEDictionary<string, string>();
      }
      // The first registration for a partname wins; e.g. adding ("A", "x") then ("A", "y") keeps
      // "x".
      if (!m_Partname2LF.ContainsKey(partname))
      {
        m_Partname2LF.Add(partname, legacyfunction);
      }
    }
    public string GetLegacyFunctionFromPartname(string partname)
    {
      // Null is returned both before any registration and for an unknown partname.
      if (m_Partname2LF == null) return null;
      string lf;
      if (m_Partname2LF.TryGetValue(partname,   out lf))
      {
        return lf;
      }

      return null;
    }

    /// <summary>
    /// Unlike the other settings, this blob is neither cached nor flagged: reads and writes go
    /// straight to the source data.
    /// </summary>
    public CoreXmlBlob ElementTaskCardSettings
    {
      get
      {
        return ProgramInformationSourceData.ElementTaskCardSettings;
      }
      set
      {
        ProgramInformationSourceData.ElementTaskCardSettings = value;
      }
    }

    /// <summary>
    /// The instance is replaced by the timestamp setter and UpdateInformationStorage, so callers
    /// should read this property again rather than keep the reference.
    /// </summary>
    public PELeastRecentlyUsedCache<string, LVSDefines.VersionCheckResult> VersionCheckCache
    {
      get { return m_KeyVersionCheckResultHt; }
    }

    private PELeastRecentlyUsedCache<string, LVSDefines.VersionCheckResult> m_KeyVersionCheckResultHt
      = new PELeastRecentlyUsedCache<string, LVSDefines.VersionCheckResult>(500);

    public ProgramInformationDataBL(ICoreObject coreObject, int serviceCockie, ProgramInformationDataFactory programInformationDataFactory,   IWorkingContext  workingContext)
    {
      m_CoreObject = coreObject;
      m_ServiceCookie = serviceCockie;
      m_ProgramInformationDataFactory = programInformationDataFactory;
      m_ControllerTarget = m_CoreObject.GetTarget();
      // The loaded object must implement IMDDServiceFactoryInternal, otherwise construction fails
      // with BlockLogicException.
      m_ImddServiceFactory = workingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.MDDServiceFactory") as IMDDServiceFactoryInternal;
      if (m_ImddServiceFactory == null)
      {
        throw new BlockLogicException("Error loading IMDDServiceFactoryInternal!");
      }
      // This handler is only removed in OnModelChanged when the core object is deleted.
      m_ImddServiceFactory.PLCExchangedEvent   +=   PLCExchangedEvent;
    }

    /// <summary>
    /// Drops the cached documents so the next getter calls reload them from the stored blobs; the
    /// timestamp field and the pending flush flags are left as they are.
    /// </summary>
    public void UpdateInformationStorage()
    {
      m_ElementTaskCardSettingsCurrent = null;
      m_LibraryTaskCardSettings = null;
      m_LibraryTaskCardSettingsCurrent = null;
      m_KeyVersionCheckResultHt = new PELeastRecentlyUsedCache<string, LVSDefines.VersionCheckResult>(500);  // new instance because of new LastTaskCardSettingsModification
    }

    #region INotificationHandler implementation
    void IBusinessLogicNotification.OnModelChanged(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
    {
      if (modelChanges == null)
      {
        throw new ArgumentNullException("modelChanges");
      }
      // check for deleted object
      if ((modelChangeTypes & ModelChangeTypes.ObjectDeleted) != 0)
      {
        // Deletion is only handled when this object's own changes report IsDeleted.
        IObjectChanges projectChanges = modelChanges.GetObjectChanges(CoreObject.Id);
        if (projectChanges.IsDeleted)
        {
          // remove event handler
          m_ProgramInformationDataFactory.PLCDeletedNotification(m_ControllerTarget);
          m_ImddServiceFactory.PLCExchangedEvent   -=   PLCExchangedEvent;
          m_ProgramInformationDataFactory = null;
          m_ImddServiceFactory = null;
          // remove handler
          CoreObject.SetBusinessLogic(m_ServiceCookie, null);
          CoreObject = null;
        }
      }
      // Equality rather than a bit test, so this branch runs only for a plain attribute update.
      if (notificationType == NotificationType.Update && modelChangeTypes == ModelChangeTypes.ObjectAttribute)
      {
        IObjectChanges changes = modelChanges.GetObjectChanges(CoreObject.Id);
        if (changes.IsAttributesChanged)
        {
          foreach (IAttributeChange attribChange in changes.GetChangedAttributes())
          {
            if (attribChange.AttributeName == "LastTaskCardSettingsModification")
            {
              // Resetting to zero ticks makes the next getter call read the stored timestamp
              // again.
              m_LastTaskCardSettingsModification = new DateTime();   // refresh needed  

              break;
            }
          }
        }
      }
    }
    #endregion

    #region IBusinessLogicObject

    public ICoreObject CoreObject
    {
      get { return m_CoreObject; }
      set { m_CoreObject = value; }
    }

    #endregion

    #region IBusinessLogicFlush members
    /// <summary>
    /// Call every time functions of this instance change content so that periodically the saving mechanism will
    /// be triggered to serialize the content. 
    /// </summary>
    public FlushAction Flush(ICoreObject target, bool flushAll)
    {
      // Flush is handled only for this instance's own core object; other targets get
      // FlushAction.None.
      if (target != m_CoreObject)
      {
        return FlushAction.None;
      }
      // after saving no action pending anymore   so early return
      if (m_FlushAction == ProgramInformationDataFlushActions.None)
      {
        return FlushAction.None;
      }

      // Each flagged document is serialized from its in-memory field into a new CoreXmlBlob and
      // assigned to the source data.
      if ((m_FlushAction & ProgramInformationDataFlushActions.SaveLibraryTaskCardSettingsCurrent) == ProgramInformationDataFlushActions.SaveLibraryTaskCardSettingsCurrent)
      {
        CoreXmlBlob newXmlBlob = new CoreXmlBlob();
        newXmlBlob.SaveFromXmlDocument(m_LibraryTaskCardSettingsCurrent);
        ProgramInformationSourceData.LibraryTaskCardSettingsCurrent = newXmlBlob;
      }
      if ((m_FlushAction & ProgramInformationDataFlushActions.SaveElementTaskCardSettingsCurrent) == ProgramInformationDataFlushActions.SaveElementTaskCardSettingsCurrent)
      {
        CoreXmlBlob newXmlBlob = new CoreXmlBlob();
        newXmlBlob.SaveFromXmlDocument(m_ElementTaskCardSettingsCurrent);
        ProgramInformationSourceData.ElementTaskCardSettingsCurrent = newXmlBlob;
      }
      if ((m_FlushAction & ProgramInformationDataFlushActions.SaveLibraryTaskCardSettings) == ProgramInformationDataFlushActions.SaveLibraryTaskCardSettings)
      {
        CoreXmlBlob newXmlBlob = new CoreXmlBlob();
        newXmlBlob.SaveFromXmlDocument(m_LibraryTaskCardSettings);
        ProgramInformationSourceData.LibraryTaskCardSettings = newXmlBlob;
      }
      // The timestamp is copied as is; no serialization is needed.
      if ((m_FlushAction & ProgramInformationDataFlushActions.SaveLastTaskCardSettingsModification) == ProgramInformationDataFlushActions.SaveLastTaskCardSettingsModification)
      {
        ProgramInformationSourceData.LastTaskCardSettingsModification = m_LastTaskCardSettingsModification;
      }

      // Clearing all flags lets the next setter request a flush from the core object again.
      m_FlushAction = ProgramInformationDataFlushActions.None;
      return FlushAction.None;  // otherwise would be saved two times: one explicit and one on core saving
    }

    #endregion

    #region IProvideObjectFrameService
    /// <summary>
    /// Only the notification interface is served, which lets the framework deliver OnModelChanged;
    /// every other service type gives null.
    /// </summary>
    public object GetService(System.Type serviceType)
    {
      if (serviceType == typeof(IBusinessLogicNotification))
      {
        return this;
      }
      return null;
    }
    #endregion

    #region Access to LogicData
    #region IPropertyContainerExtender



    /// <summary>
    /// Handlers are neither stored nor raised; change notification comes from each adapter's
    /// PropertyChanged instead.
    /// </summary>
    event EventHandler IPropertyContainerExtender.
      ObjectChanged
    {
      add { }
      remove { }
    }

    IList<string> IPropertyContainerExtender.Properties
    {
      get { return s_PropertyNames; }
    }

    /// <summary>
    /// The name is split at its last dot, e.g. the access prefix followed by ".MaxLoadMemory"
    /// yields that prefix and MaxLoadMemory, which gives the adapter. A name with no dot or
    /// starting with a dot gives null, and a name ending in a dot throws.
    /// </summary>
    IPropertyAdapter IPropertyContainerExtender.this[string name]
    {
      get
      {
        if (name == null)
        {
          throw new ArgumentNullException("name");
        }
        IPropertyAdapter property = null;
        int index = name.LastIndexOf('.');
        if (index > 0)
        {
          string accessPrefix = name.Substring(0, index);
          index = index + 1;
          string attribute = name.Substring(index, name.Length - index);

          if (string.IsNullOrEmpty(attribute))
          {
            throw new BlockLogicException("Property container: attribute name isn't supposed to be null or empty!");
          }
          // EndsWith accepts a trailing part of the prefix too, e.g.
          // "ProgramInformation.MaxLoadMemory" matches as well.
          if (s_AccessPrefix.EndsWith(accessPrefix))
          {
            property = GetOrCreatePropertyAdapter(attribute);
          }
        }
        return property;
      }
    }

    /// <summary>
    /// Adapters are cached by attribute name so the same instance, with its subscriptions and
    /// handlers, is returned on each lookup.
    /// </summary>
    private readonly PEDictionary<string, IPropertyAdapter> m_ExtendedProperties = new PEDictionary<string, IPropertyAdapter>();

    private IPropertyAdapter GetOrCreatePropertyAdapter(string attribute)
    {
      IPropertyAdapter propAdapter;
      if (m_ExtendedProperties.TryGetValue(attribute, out propAdapter))
      {
        return propAdapter;
      }
      // MaxLoadMemory is the only supported attribute; any other name gives null, which is not
      // cached.
      if (attribute == PropertyAdapterProgramInformation.c_AttributeMaxLoadMemory)
      {
        propAdapter = new PropertyAdapterProgramInformation(CoreObject, attribute, typeof(long), s_AccessPrefix);
      }

      if (propAdapter != null)
      {
        m_ExtendedProperties.Add(attribute, propAdapter);
      }
      return propAdapter;
    }
    #endregion

    private void SetFlushFlag(ProgramInformationDataFlushActions action)
    {
      bool setFlushFlag = m_FlushAction == ProgramInformationDataFlushActions.None;  // if no action other action ist pending - next flush function will delete this flag   so set new flag 
      m_FlushAction = m_FlushAction | action;
      if (setFlushFlag)
      {
        // A flush is requested only when the first flag is set, e.g. two setters called before a
        // Flush lead to one request, and the second only adds its bit.
        m_CoreObject.SetFlushFlag(m_ServiceCookie);
      }
    }
    #endregion

    void PLCExchangedEvent(object sender, PLCExchangedEventArgs e)
    {
      // Forwards the exchanged controller's target from the event arguments to the factory.
      m_ProgramInformationDataFactory.PLCExchangedEvent(e.ControllerTarget);
    }
  }

  /// <summary>
  /// Presents one attribute of a core object's expando information as a property, with the type
  /// given by the caller.
  /// </summary>
  sealed class PropertyAdapterProgramInformation : IPropertyAdapter, IServiceProvider
  {
    public const string c_AttributeMaxLoadMemory = "MaxLoadMemory";

    private readonly ICoreObject m_ProgramInfoCoreObject;
    private readonly string m_AccessPrefix;
    private readonly string m_AttributeName;
    private readonly Type m_AttributeType;

    /// <summary>
    /// One combined delegate holding all subscribers; the add accessor prevents the same handler
    /// being added twice.
    /// </summary>
    private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChangedEvent = null;
    /// <summary>
    /// InvalidId means not subscribed; both ids are reset to it when the last handler is removed.
    /// </summary>
    private NotificationId m_SubscriptionUpdateId = NotificationId.InvalidId;
    private NotificationId m_SubscriptionReadId = NotificationId.InvalidId;

    // NEW  -  AttributeType added to have a more common adapter   used for other extended attributes
    public PropertyAdapterProgramInformation(ICoreObject coreObject, string attributeName, Type attributeType, string accessPrefix)
    {
      m_ProgramInfoCoreObject = coreObject;
      m_AttributeName = attributeName;
      m_AttributeType = attributeType;
      m_AccessPrefix = accessPrefix;
    }

    #region IPropertyAdapter
    bool IPropertyAdapter.Browsable
    {
      get  // "false" and attribute "PropertyGridVisibility" are not available for extended properties
      {
        return true;
      }
    }

    bool IPropertyAdapter.Enable
    {
      get  // "false" and attribute "PropertyGridEnable" are not available for extended properties
      {
        return true;
      }
    }

    event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.
      PropertyChanged
    {
      add
      {
        // Adds the handler only if it isn't already in the invocation list.
        if (m_PropertyChangedEvent == null || Array.IndexOf(m_PropertyChangedEvent.GetInvocationList(), value) < 0)
        {
          m_PropertyChangedEvent += value;
        }

        // Each notification type is subscribed at most once, however many handlers are added.
        // Without a notification service the handler is stored but will not be called.
        INotificationService notificationService = ((ICoreExtensionNotificationFacade)CoreExtensionFacade.Instance).GetNotificationService(m_ProgramInfoCoreObject);
        if (notificationService != null)
        {
          if (m_SubscriptionUpdateId == NotificationId.InvalidId)
          {
            m_SubscriptionUpdateId = notificationService.SubscribeNotification(NotificationType.Update, ModelChangeTypes.ObjectAttribute, m_ProgramInfoCoreObject, OnProgramInfoChanged);
          }
          if (m_SubscriptionReadId == NotificationId.InvalidId)
          {
            m_SubscriptionReadId = notificationService.SubscribeNotification(NotificationType.Read, ModelChangeTypes.ObjectAttribute, m_ProgramInfoCoreObject, OnProgramInfoChanged);
          }
        }
      }
      remove
      {
        if (m_PropertyChangedEvent != null)
        {
          m_PropertyChangedEvent -= value;
        }

        INotificationService notificationService = ((ICoreExtensionNotificationFacade)CoreExtensionFacade.Instance).GetNotificationService(m_ProgramInfoCoreObject);
        // Subscriptions are dropped only once the last handler is gone and the delegate is null
        // again.
        if (notificationService != null && m_PropertyChangedEvent == null)
        {
          if (m_SubscriptionUpdateId != NotificationId.InvalidId)
          {
            notificationService.UnsubscribeNotification(m_SubscriptionUpdateId);
            m_SubscriptionUpdateId = NotificationId.InvalidId;
          }
          if (m_SubscriptionReadId != NotificationId.InvalidId)
          {
            notificationService.UnsubscribeNotification(m_SubscriptionReadId);
            m_SubscriptionReadId = NotificationId.InvalidId;
          }
        }
      }
    }

    string IPropertyAdapter.PropertyName
    {
      get
      {
        // Builds the same prefix-dot-attribute form listed in s_PropertyNames.
        return string.Format("{0}.{1}", m_AccessPrefix, m_AttributeName);
      }
    }

    object IPropertyAdapter.PropertyOwner
    {
      get
      {
        return m_ProgramInfoCoreObject;
      }
    }

    Type IPropertyAdapter.PropertyType
    {
      get
      {
        return m_AttributeType;
      }
    }

    // NEW  -  extended for new properties
    object IPropertyAdapter.PropertyValue
    {
      get
      {
        object val = null;
        string attrName = m_AttributeName;
        switch (attrName)
        {
          // A missing expando value is reported as -1L, a long matching the declared type.
          case c_AttributeMaxLoadMemory:
            val = this.GetExpandoInformationValue(m_AttributeName);
            if (val == null)
            {
              val = -1L;
            }
            break;
        }
        return val;
      }
      set
      {
        // A read-only context refuses the change; otherwise the new value goes through the command
        // processor rather than being written directly.
        if (((IPropertyAdapter)this).ReadOnly)
        {
          throw new BlockLogicException(string.Format("Property {0} can't be modified - read only", ((IPropertyAdapter)this).PropertyName));
        }
        ICommandProcessor commandProcessor = m_ProgramInfoCoreObject.GetCommonService<ICommandProcessor>();
        CommandProcessorExtension.ExecuteSetPropertyCommand(commandProcessor, this, value, null);
      }
    }

    bool IPropertyAdapter.ReadOnly
    {
      get
      {
        // Read-only follows the core object's context, so the adapter is only as writable as the
        // project it belongs to.
        return m_ProgramInfoCoreObject.Context.IsReadOnly;
      }
    }

    /// <summary>
    /// Attribute names other than MaxLoadMemory are ignored without error.
    /// </summary>
    void IPropertyAdapter.SetValueWithoutCommand(object value)
    {
      string attrName = m_AttributeName;
      switch (attrName)
      {
        case c_AttributeMaxLoadMemory:
          this.SetExpandoInformationValue(m_AttributeName, value);
          break;
      }
    }

    System.ComponentModel.TypeConverter IPropertyAdapter.TypeConverter
    {
      get
      {
        // The converter and editor come from the declared attribute type, not from the type of the
        // value stored at the moment.
        return TypeDescriptor.GetConverter(m_AttributeType);
      }
    }

    object IPropertyAdapter.TypeEditor
    {
      get
      {
        return TypeDescriptor.GetEditor(m_AttributeType, typeof(System.Drawing.Design.UITypeEditor));
      }
    }
    #endregion

    #region IServiceProvider
    object IServiceProvider.GetService(Type serviceType)
    {
      if (serviceType == typeof(IPropertyAdapter))
      {
        return this;
      }
      return null;
    }
    #endregion

    // NEW  -  access to new attributes stored in expando information
    private object GetExpandoInformationValue(string attributeName)
    {
      // The expando attribute set is looked up on every call and cast to IGenericAttributeSet to
      // reach attributes by name.
      IGenericAttributeSet expandoInformationData = (IGenericAttributeSet)m_ProgramInfoCoreObject.GetAttributeSet(typeof(IExpandoInformationData));
      return expandoInformationData.GetAttribute(attributeName);
    }

    // NEW  -  extended old method with also using the type class member variable due to anonymous types
    private void SetExpandoInformationValue(string attributeName, object attributeValue)
    {
      IGenericAttributeSet expandoInformationData = (IGenericAttributeSet)m_ProgramInfoCoreObject.GetAttributeSet(typeof(IExpandoInformationData));
      // The converter belongs to the value's own type; the value is stored only after converting
      // it to m_AttributeType, and an exception naming both types is thrown when that isn't
      // possible.
      TypeConverter converter = TypeDescriptor.GetConverter(attributeValue);
      if (!converter.CanConvertTo(m_AttributeType))
      {
        throw new BlockLogicException(string.Format("{0}: Cant' convert from {1} to {2}", m_AttributeName, attributeValue.GetType().Name, m_AttributeType.Name));
      }
      expandoInformationData.SetAttribute(attributeName, converter.ConvertTo(attributeValue, m_AttributeType));
    }

    // NEW  -  extended for new attribute
    private void OnProgramInfoChanged(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
    {
      // Selects the subscription matching the notification: Update uses the update id and all
      // other types use the read id.
      NotificationId id = m_SubscriptionReadId;
      if (notificationType == NotificationType.Update)
      {
        id = m_SubscriptionUpdateId;
      }
      // A bit test, so a notification that also carries other change types is still handled.
      if ((modelChangeTypes & ModelChangeTypes.ObjectAttribute) > 0)
      {
        bool idFound = false;
        // The object's attributes are inspected only if its id appears among the changed objects
        // for that subscription.
        IEnumerable<ObjectId> changes = modelChanges.GetChangedObjects(id);
        foreach (ObjectId oneID in changes)
        {
          if (oneID.Equals(m_ProgramInfoCoreObject.Id))
          {
            idFound = true;
            break;
          }
        }
        if (idFound)
        {
          IObjectChanges currentObjectChanges = modelChanges.GetObjectChanges(m_ProgramInfoCoreObject.Id);
          if (currentObjectChanges.IsAttributesChanged)
          {
            IEnumerable<IAttributeChange> attrChanges = currentObjectChanges.GetChangedAttributes();
            foreach (IAttributeChange attrChange in attrChanges)
            {
              // The event is raised once for each matching attribute change, with empty update
              // arguments.
              if (attrChange.AttributeName == m_AttributeName && m_PropertyChangedEvent != null)
              {
                m_PropertyChangedEvent(this, PropertyAdapterExtensions.EmptyUpdateArgs);
              }
            }
          }
        }
      }
    }
  }
  #endregion
}
