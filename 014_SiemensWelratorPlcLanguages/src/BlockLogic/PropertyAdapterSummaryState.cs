/*
 * Exposes a block's online-versus-offline summary compare state as a read-only property-grid
 * adapter. The constructor resolves the offline controller target and, only for project-scoped
 * core objects, builds a SoftwareSummaryState from the adapters for that object. Enable requires a
 * live object and a target whose detailed online state lies in a fixed range. PropertyValue
 * returns the summary's compare info when enabled and a CompareDisabled placeholder otherwise. The
 * first PropertyChanged subscriber hooks the summary state and an online-state observer, the last
 * one to leave unhooks them, and the nested converter maps compare states to 16-pixel icons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using DomainModel = Siemens.Automation.DomainModel;
using DomainServices = Siemens.Automation.DomainServices;


namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
  // ReSharper disable once InconsistentNaming
  internal class PropertyAdapterSummaryState : IPropertyAdapter, IServiceProvider
  {
    internal const string PropertyAdapterName = "OnlineOwnCompareState";
    /// <summary>
    /// Set only when the browsable is itself an ICoreObject; otherwise null, which leaves the
    /// adapter out of context and makes WorkingContext null.
    /// </summary>
    private readonly ICoreObject m_CoreObject;
    /// <summary>
    /// Offline controller whose online state is queried; when null, Enable is false and no
    /// online-state observer is created.
    /// </summary>
    private readonly ICoreObject m_OfflineTarget;
    private readonly ISoftwareSummaryState m_SummaryState;
    /// <summary>
    /// Created on the first PropertyChanged subscription and set back to null when the last one is
    /// removed.
    /// </summary>
    private OnlineStateChangedObserver m_OnlineStateObserver;
    /// <summary>
    /// True only for a non-null core object in project scope; decided once in the constructor.
    /// </summary>
    private readonly bool m_IsInCorrectContext;
    /// <summary>
    /// Last sender passed to HostedPropertyAdapterChanged; overwritten on each summary-state
    /// change.
    /// </summary>
    internal object EventSenderForShellCommand;
    /// <summary>
    /// Backing delegate for the explicit PropertyChanged event; its transitions between null and
    /// non-null drive subscription to the sources.
    /// </summary>
    private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;


    /// <summary>
    /// Null when the browsable was not an ICoreObject; OnlineStateChangedProvider dereferences it
    /// directly.
    /// </summary>
    internal IWorkingContext WorkingContext
    {
      get
      {
        var coreObject = m_CoreObject;
        return coreObject?.GetWorkingContext();
      }
    }


    protected ISplOnlineStateChangedProvider OnlineStateChangedProvider
    {
      get
      {
        // The provider DLC is looked up again on every access; nothing is cached in a field.
        var onlineStateChangedProviderDlc = WorkingContext.DlcManager.Load(
          "Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineStateChangedProvider", true);
        return onlineStateChangedProviderDlc.GetService<ISplOnlineStateChangedProvider>();
      }
    }


    /// <summary>
    /// Resolved per access from the working context; in this class it finds the offline controller
    /// for a core object whose scope is not offline.
    /// </summary>
    private PlcLanguages.Online.ISplOnlineService SplOnlineService =>
      WorkingContextExtensionFacade.Instance.GetCommonService<PlcLanguages.Online.ISplOnlineService>(WorkingContext);
    

    /// <summary>
    /// Create new PropertyAdapterSummaryState
    /// </summary>
    /// <param name="browsable">Browsable element in BlockEditor</param>
    public PropertyAdapterSummaryState(IBrowsable browsable)
    {
      if (browsable == null)
      {
        throw new ArgumentNullException(nameof(browsable));
      }

      // A browsable that is not an ICoreObject leaves m_CoreObject null, so the adapter stays out
      // of context for its whole life.
      m_CoreObject = browsable as ICoreObject;

      // For an object whose scope is not offline, the matching offline controller comes from the
      // online service; otherwise the controller target is taken from the browsable itself.
      if (m_CoreObject != null && IecplUtilitiesFacade.Instance.IsScopeNotOffline(m_CoreObject))
      {
        m_OfflineTarget = SplOnlineService.FindOfflineController(m_CoreObject);
      }
      else
      {
        m_OfflineTarget = IecplUtilitiesFacade.Instance.GetControllerTarget(browsable);
      }

      m_IsInCorrectContext = m_CoreObject != null && IecplUtilitiesFacade.Instance.IsScopeProject(m_CoreObject);

      // The summary state exists only in the correct context, so it is null exactly when
      // m_IsInCorrectContext is false.
      m_SummaryState = m_IsInCorrectContext
        ? new SoftwareSummaryState(
          SummaryStateAdaptersProviderFactory.GetAdaptersProviderForCoreObject(this.m_CoreObject))
        : null;
    }

    bool IPropertyAdapter.Browsable => true;

    bool IPropertyAdapter.Enable
    {
      get
      {
        // Checks run cheapest first; the online state is queried only for a live object with a
        // known offline target.
        if (!m_IsInCorrectContext)
        {
          return false;
        }

        if (m_CoreObject == null || m_CoreObject.IsDeleted || m_CoreObject.IsDeleting)
        {
          return false;
        }

        if (m_OfflineTarget == null)
        {
          return false;
        }

        var onlineState = OnlineStateChangedProvider.GetTargetDetailedOnlineState(m_OfflineTarget);
        // Enabled only for detailed states from Online through OnlineWithWarningsInLimits
        // inclusive, which relies on the enum's numeric ordering.
        return onlineState >= DomainServices.OnlineTreeService.TargetDetailedOnlineState.Online &&
               onlineState <= DomainServices.OnlineTreeService.TargetDetailedOnlineState.OnlineWithWarningsInLimits;
      }
    }

    event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
    {
      add
      {
        // Null handlers are ignored, so they cannot disturb the empty/non-empty tracking.
        if (value == null)
        {
          return;
        }

        // Sources are hooked only when the delegate goes from no subscribers to one; later adds
        // just extend the delegate.
        bool isEmpty = (m_PropertyChanged == null);
        m_PropertyChanged += value;
        if (isEmpty)
        {
          if (m_SummaryState != null)
          {
            m_SummaryState.SummaryStateChanged += HostedPropertyAdapterChanged;
          }
          // A new observer is built on each first subscription, so removing the last handler and
          // subscribing again creates a fresh one.
          m_OnlineStateObserver = (m_OfflineTarget != null)
            ? new OnlineStateChangedObserver(m_OfflineTarget, OnlineStateChangedProvider)
            : null;
          if (m_OnlineStateObserver != null)
          {
            m_OnlineStateObserver.OnlineOnlyBlocksChanged += OnlineStateChanged;
          }
        }
      }
      remove
      {
        if (value == null)
        {
          return;
        }

        bool notEmpty = (m_PropertyChanged != null);
        m_PropertyChanged -= value;
        // Sources are unhooked only when this removal empties a previously non-empty delegate;
        // removing a handler that was never added leaves them attached.
        if (notEmpty && (m_PropertyChanged == null))
        {
          if (m_SummaryState != null)
          {
            m_SummaryState.SummaryStateChanged -= HostedPropertyAdapterChanged;
          }
          if (m_OnlineStateObserver != null)
          {
            m_OnlineStateObserver.OnlineOnlyBlocksChanged -= OnlineStateChanged;
            m_OnlineStateObserver = null;
          }
        }
      }
    }

    /// <summary>
    /// Re-raises a summary-state change as PropertyChanged with new, empty arguments after
    /// recording the sender.
    /// </summary>
    public void HostedPropertyAdapterChanged(object sender, EventArgs eventArgs)
    {
      EventSenderForShellCommand = sender;
      PropertyAdapterUpdateEventArgs eventArguments = new PropertyAdapterUpdateEventArgs();
      if (m_PropertyChanged != null)
      {
        m_PropertyChanged(this, eventArguments);
      }
    }

    /// <summary>
    /// Passes the observer's arguments on unchanged; it is attached only while m_PropertyChanged is
    /// non-null.
    /// </summary>
    private void OnlineStateChanged(object sender, PropertyAdapterUpdateEventArgs e)
    {
      m_PropertyChanged(this, e);
    }

    string IPropertyAdapter.PropertyName => PropertyAdapterName;

    /// <summary>
    /// The owner is the core object's IPropertyContainer service, or null when the core object is
    /// null or is not a service provider.
    /// </summary>
    object IPropertyAdapter.PropertyOwner => (m_CoreObject as IServiceProvider)?.GetService(typeof(IPropertyContainer));

    Type IPropertyAdapter.PropertyType => typeof(PropertyCompareStateInfo);

    object IPropertyAdapter.PropertyValue
    {
      get
      {
        // Enable being true implies m_IsInCorrectContext, so m_SummaryState is non-null on that
        // branch; otherwise a CompareDisabled info with no explanation is returned.
        return
          ((IPropertyAdapter) this).Enable
            ? m_SummaryState.CompareStateInfo
            : new PropertyCompareStateInfo(DomainModel.OnlineCompareState.CompareDisabled, false,
              PlcLanguages.Online.CompareStateExplanation.None);
      }
      set { throw new InvalidOperationException("The property is read-only and must not be set!"); }
    }

    bool IPropertyAdapter.ReadOnly => true;

    /// <summary>
    /// Every write, through the PropertyValue setter or here, throws InvalidOperationException.
    /// </summary>
    void IPropertyAdapter.SetValueWithoutCommand(object value)
    {
      throw new InvalidOperationException("The property is read-only and must not be set!");
    }

    TypeConverter IPropertyAdapter.TypeConverter => SummaryStateTypeConverter.Instance;

    /// <summary>
    /// The editor is looked up from the type metadata of PropertyCompareStateInfo.
    /// </summary>
    object IPropertyAdapter.TypeEditor
      => TypeDescriptor.GetEditor(((IPropertyAdapter) this).PropertyType, typeof(System.Drawing.Design.UITypeEditor));

    /// <summary>
    /// Offers no services; every request returns null.
    /// </summary>
    object IServiceProvider.GetService(Type serviceType)
    {
      return null;
    }


    /// <summary>
    /// Converter to right icon for any state of SummaryState
    /// </summary>
    private sealed class SummaryStateTypeConverter : TypeConverter
    {
      /// <summary>
      /// One shared instance, since the constructor is private; the icon caches below therefore
      /// live as long as the process.
      /// </summary>
      public static readonly SummaryStateTypeConverter Instance = new SummaryStateTypeConverter();

      private SummaryStateTypeConverter()
      {
      }

      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
        // Icon is the only target type added; every other type falls back to the base converter.
        if (destinationType == typeof(Icon))
        {
          return true;
        }
        return base.CanConvertTo(context, destinationType);
      }

      public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, 
        object value, Type destinationType)
      {
        // Only a raw OnlineCompareState value is converted to an icon; any other value type goes
        // to the base converter.
        if (destinationType == typeof(Icon) && value is DomainModel.OnlineCompareState)
        {
          var state = (DomainModel.OnlineCompareState)value;
          return GetIcon(state);
        }
        return base.ConvertTo(context, culture, value, destinationType);
      }


      private Icon GetIcon(DomainModel.OnlineCompareState currentState)
      {
        // States without their own icon return null, and an enum value not listed here throws
        // NotSupportedException.
        switch (currentState)
        {
          case DomainModel.OnlineCompareState.Identical:
            return IconEqual;
          case DomainModel.OnlineCompareState.OfflineOnly:
            return IconOfflineOnly;
          case DomainModel.OnlineCompareState.OnlineOnly:
            return IconOnlineOnly;
          case DomainModel.OnlineCompareState.Different:
            return IconDifferent;
          case DomainModel.OnlineCompareState.Unknown:
            return IconUnknown;
          case DomainModel.OnlineCompareState.NotPresent:
          case DomainModel.OnlineCompareState.Incomparable:
          case DomainModel.OnlineCompareState.Undefined:
          case DomainModel.OnlineCompareState.Deactivated:
          case DomainModel.OnlineCompareState.IdenticalOnlineless:
          case DomainModel.OnlineCompareState.PartialOnline:
          case DomainModel.OnlineCompareState.CorrectedOnline:
          case DomainModel.OnlineCompareState.CorrectedOffline:
          case DomainModel.OnlineCompareState.CompareDisabled:
              return null;
          case DomainModel.OnlineCompareState.DifferentBelow:
            return IconDiffsBelow;
          default:
            throw new NotSupportedException();
        }
      }


      /// <summary>
      /// Each icon is loaded on first use and kept in its backing field; a null load result is
      /// loaded again on the next access, because ?? only keeps non-null values.
      /// </summary>
      private Icon IconEqual => m_IconEqual ?? (m_IconEqual = GetIcon("ICO_PE_CompareOnEqual"));

      private Icon m_IconEqual;
      private Icon IconOnlineOnly => m_IconOnlineOnly ?? (m_IconOnlineOnly = GetIcon("ICO_PE_CompareOnOnly2"));

      private Icon m_IconOnlineOnly;
      private Icon IconOfflineOnly => m_IconOfflineOnly ?? (m_IconOfflineOnly = GetIcon("ICO_PE_CompareOnOnly1"));

      private Icon m_IconOfflineOnly;
      private Icon IconDifferent => m_IconDifferent ?? (m_IconDifferent = GetIcon("ICO_PE_CompareOnUnEqual"));

      private Icon m_IconDifferent;
      private Icon IconDiffsBelow => m_IconDiffsBelow ?? (m_IconDiffsBelow = GetIcon("ICO_PE_CompareOnDiffsBelow"));

      private Icon m_IconDiffsBelow;
      private Icon IconUnknown => m_IconUnknown ?? (m_IconUnknown = GetIcon("ICO_PE_StatusOnDiagUnknown"));

      private Icon m_IconUnknown;

      /// <summary>
      /// Loads the named icon from the BlockLogic assembly's icon resource at 16x16 logical pixels,
      /// scaled to device pixels for the current DPI.
      /// </summary>
      private static Icon GetIcon(string name)
      {
        var icons = new ImageResource("Siemens.Welrator.Lang.BlockLogic.dll",
          "Siemens.Welrator.PlcLanguages.BlockLogic.Online.OnlineIconsPnv", name);
        return icons.Icon(DpiAwarenessHelper.LogicalToDeviceSize(new Size(16, 16)));
      }

    }
  }
}
