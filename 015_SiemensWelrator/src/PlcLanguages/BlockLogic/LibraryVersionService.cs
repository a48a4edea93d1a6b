#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.SharedServices.Transactions;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.PlcLanguages.Bootstrap;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

#endregion

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
  /// <summary>
  /// Service for managing versions of LCS.
  /// </summary>
  internal class LibraryVersionService : ILibraryVersionServiceInternal, ILibraryVersionService, IDlc, ILibraryVersionChangesEvent
  {
    /// <summary>
    /// StorageVersion for root element of ElementTaskCardSettings XML document.
    /// </summary>
    private const string s_ElementTaskCardSettingsStorageVersion = "V1.1";

    /// <summary>
    /// StorageVersion for root element of LibraryTaskCardSettings XML document.
    /// </summary>
    private const string s_LibraryTaskCardSettingsStorageVersion = "V1.1";

    /// <summary>
    /// StorageVersion for root element of LibraryElements XML document.
    /// </summary>
    private const string s_LibraryElementVersionStorageVersion = "V1.0";

    /// <summary>
    /// This enum specifies the kind of storage.
    /// </summary>
    public enum InternalStorageKind
    {
      /// <summary>
      /// The storage of library versions, which are fired by the user.
      /// </summary>
      Library,

      /// <summary>
      /// The storage of version guids, which are selected by the user.
      /// </summary>
      Element,

      /// <summary>
      /// The storage of version guids, which are computed by LibraryVersionService for undertaking setting.
      /// </summary>
      ExternalElement
    }

    #region Implementation of Dlc IDLC Interface

    // Following methods and the property are required from the IDLC interface. 

    /// <summary>
    /// Attaches the service to the given working context. Usually, the services are not
    /// attached to the working context itself.
    /// </summary>
    /// <param name="workingContext">The working context to attach the service to.</param>
    /// <returns>True iff the service was attached successfully.</returns>
    bool IDlc.Attach(IWorkingContext workingContext)
    {
      if (workingContext == null)
        throw new ArgumentNullException("workingContext");
      m_WorkingContext = workingContext;

      return true;
    }

    /// <summary>
    /// PostAttach is called to complete Attach for start-up services.
    /// </summary>
    void IDlc.PostAttach()
    {
      // The factory is loaded here rather than in Attach. VersionStorageIsAllowed depends on it,
      // so it must not be called before PostAttach.
      m_ProgramInformationDataFactory = m_WorkingContext.DlcManager.Load("BlockLogic.ProgramInformationDataFactory") as IProgramInformationDataFactory;
    }

    /// <summary>
    /// Unsubscribes the storage notifications of all controller targets.
    /// </summary>
    void IDlc.PreDetach()
    {
      // Every container subscribed to both notifications in CreateLibraryVersionServiceContainer,
      // so both ids are released here.
      foreach (ICoreObject controllerTarget in m_ControllerTargetLibraryVersionHt.Keys)
      {
        if (m_ControllerTargetLibraryVersionHt[controllerTarget].NotificationService != null)
        {
          m_ControllerTargetLibraryVersionHt[controllerTarget].NotificationService.UnsubscribeNotification(m_ControllerTargetLibraryVersionHt[controllerTarget].NotIdDo);
          m_ControllerTargetLibraryVersionHt[controllerTarget].NotificationService.UnsubscribeNotification(m_ControllerTargetLibraryVersionHt[controllerTarget].NotIdUnDo);
        }
      }
    }

    /// <summary>
    /// Detach the service from the working context. If the service was
    /// the last service of a unloading plug-in, the plug-in is released
    /// as well.
    /// If this service starts threads or activities that use services
    /// of its working context, these activities have to be finished
    /// before this method returns and the service enters its detached
    /// state.
    /// </summary>
    void IDlc.Detach()
    {
      // The fields are cleared after PreDetach has unsubscribed. Any later call on the service
      // then fails on the null tables and services.
      m_ControllerTargetLibraryVersionHt = null;
      m_LcsResourceManager = null;
      m_ProgramInformationDataFactory = null;
      m_ICompileCommandExtension = null;
      m_WorkingContext = null;
    }

    /// <summary>
    /// Cloning is not supported by this service.
    /// </summary>
    /// <param name="workingContext">The working context to which this clone is attached.</param>
    /// <returns>null</returns>
    IDlc IDlc.Clone(IWorkingContext workingContext)
    {
      return null;
    }

    /// <summary>
    /// Returns the PreDetachResult Now.
    /// </summary>
    PreDetachResults IDlc.CanUnload
    {
      get { return PreDetachResults.Now; }
    }

    /// <summary>
    /// Retrieves the full name of the implementation class.
    /// </summary>
    /// <value>The name of the class.</value>
    string IDlc.ClassName
    {
      get { return GetType().FullName; }
    }

    /// <summary>
    /// Retrieves the working context in which this service is contained. Usually this is null.
    /// </summary>
    /// <value>The working context of this service.</value>
    IWorkingContext IDlc.WorkingContext
    {
      get { return m_WorkingContext; }
    }

    #endregion

    /// <summary>
    /// Gets a controller target's ProgramInformations.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <returns>The ProgramInformations.</returns>
    private static ICoreObject GetProgramInformations(ICoreObject controllerTarget)
    {
      return ProgramInformation.GetProgramInformationObject(controllerTarget);
    }

    /// <summary>
    /// Gets a controller target's ProgramInformationDataBL.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <returns>The ProgramInformationDataBL.</returns>
    [Pure]
    private static ProgramInformationDataBL GetProgramInformationDataBl(ICoreObject controllerTarget)
    {
      ICoreObject programInformations = GetProgramInformations(controllerTarget);
      return (ProgramInformationDataBL)((IBusinessLogicConnector)programInformations).GetBusinessLogic(
              "BlockLogic.ProgramInformationDataFactory");
    }

    /// <summary>
    /// Gets a controller target's ProgramInformationDataBL if the application allow
    /// it. I.e. the function checks if the DLC is loaded and only then it returns
    /// a reference to a ProgramInformationDataBL.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <returns>The ProgramInformationDataBL.</returns>
    public ProgramInformationDataBL GetProgramInformationDataBLIfAllowed(ICoreObject controllerTarget)
    {
      if (!VersionStorageIsAllowed(controllerTarget))
      {
        return null;
      }

      return GetProgramInformationDataBl(controllerTarget);
    }
    /// <summary>
    /// Create LibraryVersionServiceContainer for a controller target and store it in HashTable
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    private void CreateLibraryVersionServiceContainer(ICoreObject controllerTarget)
    {
      if (controllerTarget == null)
        throw new BlockLogicException("controllerTarget is null!");

      LibraryVersionServiceContainer lvsc = new LibraryVersionServiceContainer(controllerTarget, this);
      INotificationService notificationService = ((IServiceProvider)controllerTarget.Persistence).GetService(typeof(INotificationService)) as INotificationService;

      if (notificationService == null)
        throw new BlockLogicException("notificationService is null!");
      // Subscriptions cover attribute changes on the ProgramInformations object, separately for do
      // and undo. Their ids are kept so PreDetach can unsubscribe them.
      NotificationId notIdDo = notificationService.SubscribeNotification(NotificationType.Do, ModelChangeTypes.AttributeModified, GetProgramInformations(controllerTarget), lvsc.LvsStorageChangedDo);
      NotificationId notIdUnDo = notificationService.SubscribeNotification(NotificationType.Undo, ModelChangeTypes.AttributeModified, GetProgramInformations(controllerTarget), lvsc.LvsStorageChangedUnDo);
      lvsc.NotIdDo = notIdDo;
      lvsc.NotIdUnDo = notIdUnDo;
      lvsc.NotificationService = notificationService;
      // Add throws if a container already exists. StoreTaskCardSettings checks ContainsKey before
      // calling this.
      this.m_ControllerTargetLibraryVersionHt.Add(controllerTarget, lvsc);
    }
    /// <summary>
    /// Get Latest ElementDisplayVersion for element and its typeGuid
    /// </summary>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="libDisplayVersion">latest display version of library where element is;
    ///  if this parameter is null then no library filter is used</param>
    /// <param name="visualizationOrStorage">true  if VisualizationVersion is shown and therefore all non latest library versions shall be visualized;
    ///                                      this is done by reducing library version (except those,which are only included by basic types, i.e. INT32, STRING, until these types don't have an own library)
    ///                                      false if VisualizationVersion is needed for storage.
    /// </param>
    /// <returns>version string</returns>
    private string GetLatestElementDisplayVersionByTypeGuid(string plc, Guid typeGuid, string libDisplayVersion, bool visualizationOrStorage)
    {
      string actDisplayVersion = null;

      LcsResourceManager.TypeInfoContainer tic;
      if (this.TryGetTypeInfo(plc, typeGuid, out tic))
      {
        // With visualization on, only LibType and LibBasicType elements get a latest version here.
        // Every other element returns null, so the caller falls back to its stored version.
        if (visualizationOrStorage && tic.IsLibraryElement != "LibType" && tic.IsLibraryElement != "LibBasicType")
        {
          // if VisualizationVersion is shown and the element doesn't belong to LibType or LibBasicType (where these elements have no own libraries), then all non latest versions shall be visualized
          return actDisplayVersion;
        }
        Int32 actMajor = 0;
        Int32 actMinor = 0;

        foreach (string creaDisplayVersion in tic.DisplayVersionVersionGuidHt.Keys)
        {
          Guid creaVersionGuid = tic.DisplayVersionVersionGuidHt[creaDisplayVersion];
          // first check if element is for wanted plcFamily
          IDictionary<string, InternalElementPLCSpezifica> plcSpecificaHt;
          // A version counts only if it has specifics for this PLC family and is available in the
          // requested library version. A null libDisplayVersion disables the library filter.
          if (LCSResourceManager.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(creaVersionGuid, out plcSpecificaHt) && plcSpecificaHt.ContainsKey(plc))
          {
            // then check if element is available in library version
            if (this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plc, typeGuid, creaVersionGuid, libDisplayVersion))
            {
              // Display versions are parsed as "V<major>.<minor>". The highest is kept by
              // comparing major, then minor. Example: V1.10 beats V1.9, where a plain string order
              // would not.
              string[] splitDisplayVersion = creaDisplayVersion.Split('V');
              string[] versionString = splitDisplayVersion[1].Split('.');
              int creaMajor = int.Parse(versionString[0]);
              int creaMinor = int.Parse(versionString[1]);
              if ((creaMajor > actMajor) || ((creaMajor == actMajor) && creaMinor > actMinor))
              {
                actMajor = creaMajor;
                actMinor = creaMinor;
                actDisplayVersion = creaDisplayVersion;
              }
            }
          }
        }
      }
      return actDisplayVersion;
    }
    /// <summary>
    /// Get Visualization ElementDisplayVersion for element and its typeGuid, i.e.
    /// if there is an element SCL Visualize with typeGuid 1234
    /// and there are two library versions 1.0 and 2.0 (where 1.0 is fired and 2.0 the latest one),
    /// then the latest ElementDisplayVersion for typeGuid 1234
    /// (which is the instance with GUID V2.0) is returned
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="libDisplayVersion">latest display version of library where element is;
    /// if this parameter is null then no library filter is used</param>
    /// <returns>versionGuid string</returns>
    public string GetVisualizationElementDisplayVersionByTypeGuid(ICoreObject controllerTarget, Guid typeGuid, string libDisplayVersion)
    {
      string actDisplayVersion = this.GetStoredElementDisplayVersionByTypeGuid(controllerTarget, typeGuid);
      if (actDisplayVersion == null)
      {
        actDisplayVersion = GetLatestElementDisplayVersionByTypeGuid(LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget), typeGuid, libDisplayVersion, true);
      }
      return actDisplayVersion;
    }

    /// <summary>
    /// Get visualization ElementVersionGuid for element and its typeGuid, i.e.
    /// if there is an element SCL Visualize with typeGuid 1234
    /// and there are two library versions 1.0 and 2.0 (where 1.0 is fired and 2.0 the latest one),
    /// then the LibElementVersionGuid for typeGuid 1234 and V2.0
    /// (which is the instance with GUID V2.0) is returned
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="libDisplayVersion">latest display version of library where element is;
    /// if this parameter is null then no library filter is used</param>
    /// <param name="librarySettingsDocument">a librarySettingsDocument to be used exclusively for readonly lookups (not manipulated in this method). If this 
    /// is null then the current library taskcard settings are used.</param>
    /// <param name="elementSettingsDocument">an elementSettingsDocument to be used exclusively for readonly lookups (not manipulated in this method). If this 
    /// is null then the current element taskcard settings are used.</param>
    /// <returns>versionGuid string</returns>
    public string GetVisualizationElementVersionGuidByTypeGuidInternal(ICoreObject controllerTarget, Guid typeGuid, string libDisplayVersion, XmlDocument librarySettingsDocument, XmlDocument elementSettingsDocument)
    {
      string actualVersionGuidString = this.GetStoredElementVersionGuidByTypeGuidInternal(controllerTarget, typeGuid, librarySettingsDocument, elementSettingsDocument) ??
                         this.GetLatestElementVersionGuidByTypeGuid(controllerTarget, typeGuid, libDisplayVersion);
      return actualVersionGuidString;
    }

    public string GetVisualizationElementVersionGuidByTypeGuid(ICoreObject controllerTarget, Guid typeGuid, string libDisplayVersion)
    {
        return GetVisualizationElementVersionGuidByTypeGuidInternal(controllerTarget, typeGuid, libDisplayVersion, null, null);
    }

    /// <summary>
    /// Gets the latest element version guid for an element
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="libDisplayVersion">latest display version of library where element is;
    /// if this parameter is null then no library filter is used</param>
    /// <returns>versionGuid string</returns>
    internal string GetLatestElementVersionGuidByTypeGuid(ICoreObject controllerTarget, Guid typeGuid, string libDisplayVersion)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      string newestVersionString = GetLatestElementDisplayVersionByTypeGuid(plcFamily, typeGuid, libDisplayVersion, false);
      if (newestVersionString == null)
        return null;
      // The guid is returned in uppercase, matching the form written into the XML settings, so
      // string comparisons against stored values work.
      return GetTypeInfo(typeGuid, plcFamily).DisplayVersionVersionGuidHt[newestVersionString].ToString().ToUpperInvariant();
    }

    /// <summary>
    /// Get latest LibDisplayVersion for LibGuid
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">guid of library</param>
    /// <returns>latest library version</returns>
    public string GetLatestLibDisplayVersionByLibGuid(ICoreObject controllerTarget, Guid libGuid)
    {
      IMDDService metadata = ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).MDD;

      byte majorActDefLibV;
      IDictionary<int, List<int>> majorVersionMinorVersionHt;
      // First choice is the newest minor of the target's default major, if the target defines one.
      // Next is the newest version registered for the target's language level. Last is the
      // library's overall latest version, and that can be null.
      if (this.LCSResourceManager.LibGuidHtMajorVersionMinorVersionHt.TryGetValue(libGuid, out majorVersionMinorVersionHt) && metadata.LibraryAttributes.TryGetDefaultMajorLibraryVersion(libGuid, out majorActDefLibV))
      {
        List<int> minorList;
        if (majorVersionMinorVersionHt.TryGetValue(majorActDefLibV, out minorList))
        {
          return LcsResourceManager.MajorMinorVersionToDisplayVersion(majorActDefLibV, LcsResourceManager.GetHighestDigit(minorList));
        }
      }

      var targetCompileService = metadata.CompileAttributes as IMDDPlusServiceCompile;

      if (targetCompileService != null)
      {
          long targetLanguageLevel = targetCompileService.LanguageLevel;

          // Int64.MaxValue marks a language level that sets no limit, so the lookup by level is
          // skipped.
          if (targetLanguageLevel != Int64.MaxValue)
          {
              string plcFamily = (this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget));

              IDictionary<string, IDictionary<long, LcsResourceManager.LibMajorMinorVersion>> plcHtLanguageLevelLatestVersionHt;
              IDictionary<long, LcsResourceManager.LibMajorMinorVersion> languageLevelLatestVersionHt;
              LcsResourceManager.LibMajorMinorVersion latestLibMajorMinorVersion;
              if (this.LCSResourceManager.LibGuidPlcHtLanguageLevelLatestDisplayVersionHt.TryGetValue(libGuid, out plcHtLanguageLevelLatestVersionHt) &&
                  plcHtLanguageLevelLatestVersionHt.TryGetValue(plcFamily, out languageLevelLatestVersionHt) &&
                  languageLevelLatestVersionHt.TryGetValue(targetLanguageLevel, out latestLibMajorMinorVersion))
              {
                  return LcsResourceManager.MajorMinorVersionToDisplayVersion(latestLibMajorMinorVersion.Major, latestLibMajorMinorVersion.Minor);
              }
          } 
      }

      // LatestLibDisplayVersion is the last table entry
      string latestLibDisplayVersion;
      this.LCSResourceManager.LibGuidLatestDisplayVersionHt.TryGetValue(libGuid, out latestLibDisplayVersion);
      return latestLibDisplayVersion;
    }

    /// <summary>
    /// Get latest LibDisplayVersion for LibGuid, where the corresponding element version is available in lib version 
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">guid of library</param>
    /// <param name="elementTypeGuid">guid of type</param>
    /// <param name="elementVersionGuid">guid of version of element</param>
    /// <returns>latest library version</returns>
    public string GetLatestValidLibDisplayVersionByLibGuidForElementVersion(ICoreObject controllerTarget, Guid libGuid, Guid elementTypeGuid, Guid elementVersionGuid)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      if (this.TryGetTypeInfo(plcFamily, elementTypeGuid, out tic))
      {
        IDictionary<int, List<int>> majorVersionMinorVersionHt;
        if (LibGuidHtMajorVersionMinorVersionHt.TryGetValue(libGuid, out majorVersionMinorVersionHt))
        {
          List<string> displayVersionList = new List<string>();
          foreach (int major in tic.LibVersionsList.Keys)
          {
            List<int> minorList;
            if (majorVersionMinorVersionHt.TryGetValue(major, out minorList))
            {
              foreach (int minor in minorList)
              {
                // A null minor list for a major means every minor of that major contains the
                // element.
                if (tic.LibVersionsList[major] == null || tic.LibVersionsList[major].Contains(minor))
                {
                  displayVersionList.Add(LcsResourceManager.MajorMinorVersionToDisplayVersion(major, minor));
                }
              }
            }
          }
          // Sort displayVersionList
          displayVersionList.Sort(new LibVersionComparer());
          // Find the largest version where element is contained
          for (int index = displayVersionList.Count - 1; index >= 0; index--)
          {
            if (this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plcFamily, elementTypeGuid, elementVersionGuid, displayVersionList[index]))
            {
              return displayVersionList[index];
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Get LibraryTaskCardSettingsCurrent Document with all library GUIDs and display versions
    /// </summary>
    /// <returns>settingsDocument</returns>
    internal static XmlDocument GetInitialLibraryTaskCardSettingsNode()
    {
      XmlDocument settingsDocument = new XmlDocument();
      XmlElement libraryVersionsNode = settingsDocument.CreateElement("LibraryVersions");
      libraryVersionsNode.SetAttribute("StorageVersion", s_LibraryTaskCardSettingsStorageVersion);
      settingsDocument.AppendChild(libraryVersionsNode);

      return settingsDocument;
    }

    /// <summary>
    /// Set LibraryTaskCardSettingsCurrent Document with all library GUIDs and display versions
    /// with initial library taskcard settings and store them in the HT.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <returns>an initializedsettingsDocument</returns>
    internal XmlDocument SetAndGetInitialLibraryTaskCardSettings(ICoreObject controllerTarget)
    {
        XmlDocument settingsDocument = GetInitialLibraryTaskCardSettingsNode();

        // Any previous initial document for the target is replaced, so AreInitialTaskCardSettings
        // matches only the new one.
        if (m_ControllerTargetInitialLibraryTaskCardSettings.ContainsKey(controllerTarget))
        {
            m_ControllerTargetInitialLibraryTaskCardSettings.Remove(controllerTarget);
        }

       m_ControllerTargetInitialLibraryTaskCardSettings.Add(controllerTarget, settingsDocument);
        return settingsDocument;
    }
    /// <summary>
    /// Initialize LibraryTaskCardSettingsCurrent Document with all library GUIDs and display versions
    /// with initial library taskcard settings and store them in the HT.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <returns>an initializedsettingsDocument</returns>
    private XmlDocument InitializeLibraryTaskCardSettings(ICoreObject controllerTarget)
    {
      XmlDocument settingsDocument;
      if (!m_ControllerTargetInitialLibraryTaskCardSettings.TryGetValue(controllerTarget, out settingsDocument))
      {
          settingsDocument = GetInitialLibraryTaskCardSettingsNode();
          m_ControllerTargetInitialLibraryTaskCardSettings.Add(controllerTarget, settingsDocument);
      }
      return settingsDocument;
    }

    /// <summary>
    ///  Gets whether the given TaskCardSettings document is the original document of the current
    ///  controller target.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="taskCardSettingsDocument">taskcardsettings document</param>
    /// <returns></returns>
    private bool AreInitialTaskCardSettings(ICoreObject controllerTarget, XmlDocument taskCardSettingsDocument)
    {
        XmlDocument settingsDocument;
        // This compares references, not content. Only the cached instance itself counts as the
        // initial settings.
        return m_ControllerTargetInitialLibraryTaskCardSettings.TryGetValue(controllerTarget, out settingsDocument) &&
            settingsDocument == taskCardSettingsDocument;
    }
    /// <summary>
    /// Get LibraryTaskCardSettingsCurrent Document with all library GUIDs and display versions
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="programInformationData">programInformationData</param>
    /// <returns>settingsDocument</returns>
    public XmlDocument GetLibraryTaskCardSettings(ICoreObject controllerTarget, out ProgramInformationDataBL programInformationData)
    {
      programInformationData = GetProgramInformationDataBLIfAllowed(controllerTarget);
      XmlDocument settingsDocument;
      if (programInformationData != null && programInformationData.LibraryTaskCardSettingsCurrent != null)
      {
        settingsDocument = programInformationData.LibraryTaskCardSettingsCurrent;
        XmlElement libraryVersionsNode = (XmlElement)settingsDocument.SelectSingleNode("//LibraryVersions");
        if (libraryVersionsNode != null)
        {
          // A wrong or missing StorageVersion discards the persisted document in favour of the
          // cached initial one. The old content is ignored, not migrated.
          if (s_LibraryTaskCardSettingsStorageVersion != libraryVersionsNode.GetAttribute("StorageVersion"))
          {
            // we have a document with another version or no version at all => reinialize document
            settingsDocument = InitializeLibraryTaskCardSettings(controllerTarget);
          }
          else if (!m_ControllerTargetFiredLibraryVersions.ContainsKey(controllerTarget))
          {
            // This should happen only once.
            m_ControllerTargetFiredLibraryVersions.Add(controllerTarget, new Dictionary<Guid, string>());
            UpdateControllerTargetFiredLibraryVersions(controllerTarget, settingsDocument);
          }
        }
        else
        {
          // we have a document with no LibraryVersions node => reinialize document
          settingsDocument = InitializeLibraryTaskCardSettings(controllerTarget);
        }
      }
      else
      {
        // no DoucutmentRoot with name VersionInformation
        settingsDocument = InitializeLibraryTaskCardSettings(controllerTarget);
      }
      return settingsDocument;
    }
    /// <summary>
    /// Get initialized ElementTaskCardSettingsCurrent Document with all type GUIDs and version guids
    /// </summary>
    /// <returns>settingsDocument</returns>
    internal static XmlDocument InitializeElementTaskCardSettings()
    {
      XmlDocument settingsDocument = new XmlDocument();
      XmlElement elementVersionsNode = settingsDocument.CreateElement("ElementVersions");
      elementVersionsNode.SetAttribute("StorageVersion", s_ElementTaskCardSettingsStorageVersion);
      settingsDocument.AppendChild(elementVersionsNode);
      return settingsDocument;
    }
    /// <summary>
    /// Get ElementTaskCardSettingsCurrent Document with all type GUIDs and version guids
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="programInformationData">programInformationData</param>
    /// <returns>settingsDocument</returns>
    public XmlDocument GetElementTaskCardSettings(ICoreObject controllerTarget, out ProgramInformationDataBL programInformationData)
    {
      programInformationData = GetProgramInformationDataBLIfAllowed(controllerTarget);
      XmlDocument settingsDocument;
      if (programInformationData != null && programInformationData.ElementTaskCardSettingsCurrent != null)
      {
        settingsDocument = programInformationData.ElementTaskCardSettingsCurrent;
        XmlElement elementVersionsNode = (XmlElement)settingsDocument.SelectSingleNode("//ElementVersions");
        if (elementVersionsNode != null)
        {
          if (s_ElementTaskCardSettingsStorageVersion != elementVersionsNode.GetAttribute("StorageVersion"))
          {
            // we have a document with another version or no version at all => reinialize document
            settingsDocument = InitializeElementTaskCardSettings();
          }
        }
        else
        {
          // we have a document with no ElementVersions node => reinialize document
          settingsDocument = InitializeElementTaskCardSettings();
        }
      }
      else
      {
        // no documentRoot
        settingsDocument = InitializeElementTaskCardSettings();
      }
      return settingsDocument;
    }

    /// <summary>
    /// Initialize LibraryElementVersionStorage Document with typeGuids and version guids
    /// </summary>
    /// <returns>settingsDocument</returns>
    internal static XmlDocument InitializeLibraryElementVersionStorage()
    {
      XmlDocument settingsDocument = new XmlDocument();
      XmlElement libraryElementsNode = settingsDocument.CreateElement("LibraryElements");
      libraryElementsNode.SetAttribute("StorageVersion", s_LibraryElementVersionStorageVersion);
      settingsDocument.AppendChild(libraryElementsNode);
      return settingsDocument;
    }

    /// <summary>
    /// Get library element version storage with typeGuids and version guids.
    /// This storage is no taskCardSetting, but is also taken from ProgramInformationDataBL.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="programInformationData">programInformationData</param>
    /// <returns>settingsDocument</returns>
    internal XmlDocument GetLibraryElementVersionStorage(ICoreObject controllerTarget, out ProgramInformationDataBL programInformationData)
    {
      programInformationData = GetProgramInformationDataBLIfAllowed(controllerTarget);
      XmlDocument settingsDocument;
      if (programInformationData != null && programInformationData.LibraryTaskCardSettings != null)
      {
        settingsDocument = programInformationData.LibraryTaskCardSettings;
        XmlElement libraryVersionsNode = (XmlElement)settingsDocument.SelectSingleNode("//LibraryElements");
        if (libraryVersionsNode != null)
        {
          if (s_LibraryElementVersionStorageVersion != libraryVersionsNode.GetAttribute("StorageVersion"))
          {
            // we have a document with another version or no version at all => reinialize document
            settingsDocument = InitializeLibraryElementVersionStorage();
          }
          else if (!m_ControllerTargetFiredElementVersions.ContainsKey(controllerTarget))
          {
            // This should happen only once.
            m_ControllerTargetFiredElementVersions.Add(controllerTarget, new Dictionary<Guid, Guid>());
            UpdateControllerTargetFiredElementVersions(controllerTarget, settingsDocument);
          }
        }
        else
        {
          // we have a document with no ElementVersions node => reinialize document
          settingsDocument = InitializeLibraryElementVersionStorage();
        }
      }
      else
      {
        // no documentRoot
        settingsDocument = InitializeLibraryElementVersionStorage();
      }
      return settingsDocument;
    }

    /// <summary>
    /// Append DerivedFrom-nodes for one version
    /// </summary>
    private void AppendDerivedElementVersionNodes(string plc, Guid versionGuid, XmlDocument settingsDocument, XmlElement parentNode)
    {
        // first clear all DerivedFrom nodes
        if (parentNode.HasChildNodes)
        {
            // Children are removed from the end, because removing from the front would shift the
            // indexes of the live ChildNodes list.
            for (int j = parentNode.ChildNodes.Count; j > 0; j--)
            {
                parentNode.RemoveChild(parentNode.ChildNodes[j - 1]);
            }
        }

        // then set new
        if (VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt != null)
        {
            foreach (Guid derivedVersionGuid in VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt.Keys)
            {
                Guid derivedTypeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt[derivedVersionGuid];
                LcsResourceManager.TypeInfoContainer tic;
                string derivedDisplayVersion;
                if (this.TryGetTypeInfo(plc, derivedTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.TryGetValue(derivedVersionGuid, out derivedDisplayVersion))
                {
                    XmlElement derivedElement = settingsDocument.CreateElement("DerivedFrom");
                    derivedElement.SetAttribute("TypeGuid", derivedTypeGuid.ToString().ToUpper(CultureInfo.InvariantCulture));
                    // The LDT name is taken from the first PLC specifics entry of the derived
                    // version, whichever family that entry belongs to.
                    derivedElement.SetAttribute("LdtName", VersionGuidCommonLibInfoInternalElementNodeHt[derivedVersionGuid].PlcSpecificaHt.ElementAt(0).Value.SpecificName["LDT"]);
                    derivedElement.SetAttribute("VersionGuid", derivedVersionGuid.ToString().ToUpper(CultureInfo.InvariantCulture));
                    derivedElement.SetAttribute("DisplayVersion", derivedDisplayVersion);
                    parentNode.AppendChild(derivedElement);
                }
            }
        }
    }

    /// <summary>
    /// Complete store LibraryElement in library element setting document
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">typeGuid of library element</param>
    /// <param name="versionGuid">versionGuid of library element</param>
    /// <param name="libraryElementSettingsDocument">document</param>
    /// <param name="libraryElementChanged">flag is set to true if library element node has changed</param>
    private void StoreLibraryElementVersionNode(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, XmlDocument libraryElementSettingsDocument, ref bool libraryElementChanged)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      string displayVersion;
      if (this.TryGetTypeInfo(plcFamily, typeGuid, out tic) && tic.VersionGuidDisplayVersionHt.TryGetValue(versionGuid, out displayVersion))
      {
        // Type guids are stored in uppercase, and the XPath uses the same form, because XPath
        // string comparison is case-sensitive.
        XmlElement storedElementNode = (XmlElement)libraryElementSettingsDocument.SelectSingleNode("//LibraryElements/Element[@TypeGuid='" + typeGuid.ToString().ToUpperInvariant() + "']");
        if (storedElementNode == null)
        {
          XmlElement storedLibraryElementsNode = (XmlElement)libraryElementSettingsDocument.SelectSingleNode("//LibraryElements");
          storedElementNode = libraryElementSettingsDocument.CreateElement("Element");
          storedElementNode.SetAttribute("TypeGuid", typeGuid.ToString().ToUpper(CultureInfo.InvariantCulture));
          storedLibraryElementsNode.AppendChild(storedElementNode);
          libraryElementChanged = true;
        }
        else
        {
          string oldValue = storedElementNode.GetAttribute("LdtName");
          // The change flag is set only when LdtName, VersionGuid or DisplayVersion differ.
          // Rewriting identical values leaves it false, so callers can skip storing.
          libraryElementChanged = libraryElementChanged || (!VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].PlcSpecificaHt.ElementAt(0).Value.SpecificName["LDT"].Equals(oldValue));
          oldValue = storedElementNode.GetAttribute("VersionGuid");
          libraryElementChanged = libraryElementChanged || (!versionGuid.ToString().ToUpperInvariant().Equals(oldValue));
          oldValue = storedElementNode.GetAttribute("DisplayVersion");
          libraryElementChanged = libraryElementChanged || (!displayVersion.Equals(oldValue));
        }
        storedElementNode.SetAttribute("LdtName", VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].PlcSpecificaHt.ElementAt(0).Value.SpecificName["LDT"]);
        storedElementNode.SetAttribute("VersionGuid", versionGuid.ToString().ToUpper(CultureInfo.InvariantCulture));
        storedElementNode.SetAttribute("DisplayVersion", displayVersion);
        AppendDerivedElementVersionNodes(plcFamily, versionGuid, libraryElementSettingsDocument, storedElementNode);
      }
    }

    /// <summary>
    /// Get StoredLibraryElementVersionNode
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettingsDocument to be used. If null then the current library element settings document is used.</param>
    /// <returns>if there is a stored library element version for type and the element of it (on the (major)/minor switch) with its derived elements, oterhwise null</returns>
    internal XmlElement GetStoredLibraryElementVersionNode(ICoreObject controllerTarget, string typeGuid, XmlDocument libraryElementSettingsDocument)
    {
      typeGuid = typeGuid.ToUpper(CultureInfo.InvariantCulture);
      if (libraryElementSettingsDocument == null)
      {
        // Get a library element settings document that might get manipulated
        ProgramInformationDataBL programInformationData;
        libraryElementSettingsDocument = GetLibraryElementVersionStorage(controllerTarget, out programInformationData);
      }

      XmlElement storedLibraryElementNode = (XmlElement)libraryElementSettingsDocument.SelectSingleNode("//LibraryElements/Element[@TypeGuid='" + typeGuid.ToUpperInvariant() + "']");

      return storedLibraryElementNode;
    }

    /// <summary>
    /// Get StoredLibraryElementVersion
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettingsDocument to be used. If null then the current library element settings document is used.</param>
    /// <returns>if there is a stored library element version for type and the element of it (on the (major)/minor switch) with its derived elements, oterhwise null</returns>
    internal string GetStoredLibraryElementVersionInternal(ICoreObject controllerTarget, Guid typeGuid, XmlDocument libraryElementSettingsDocument)
    {
      XmlElement storedLibraryElementNode = this.GetStoredLibraryElementVersionNode(controllerTarget, typeGuid.ToString(), libraryElementSettingsDocument);

      if (storedLibraryElementNode == null)
      {
        return null;
      }
      return storedLibraryElementNode.GetAttribute("VersionGuid");
    }

    /// <summary>
    /// Get StoredLibraryElementVersion
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <returns>if there is a stored library element version for type and the element of it (on the (major)/minor switch) with its derived elements, oterhwise null</returns>
    public string GetStoredLibraryElementVersion(ICoreObject controllerTarget, Guid typeGuid)
    {
      return GetStoredLibraryElementVersionInternal(controllerTarget, typeGuid, null);
    }
    /// <summary>
    /// Store taskcard settings element into entire taskcard settings document and also
    /// store them to the object system
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="settingsDocument">settingsDocument</param>
    /// <param name="programInformationData">programInformationData</param>
    /// <param name="storageKind">settings element in settingsDocument</param>
    public void StoreTaskCardSettings(ICoreObject controllerTarget, XmlDocument settingsDocument, ProgramInformationDataBL programInformationData, InternalStorageKind storageKind)
    {
      if (programInformationData != null)
      {
        // Change notifications are subscribed only when the first document is stored for a target.
        // Reading alone never subscribes.
        if (!m_ControllerTargetLibraryVersionHt.ContainsKey(controllerTarget))
        {
          CreateLibraryVersionServiceContainer(controllerTarget);
        }
        switch (storageKind)
        {
          case InternalStorageKind.Library:
            programInformationData.LibraryTaskCardSettingsCurrent = settingsDocument;
            break;
          case InternalStorageKind.Element:
            programInformationData.ElementTaskCardSettingsCurrent = settingsDocument;
            break;
          case InternalStorageKind.ExternalElement:
            programInformationData.LibraryTaskCardSettings = settingsDocument;
            break;
          default:
            throw new BlockLogicException("Unhandled storageKind '" + storageKind.ToString() + "'");
        }
      }
    }

    /// <summary>
    /// Get the last change of a library version change (i.e. a modification of the
    /// library taskcard settings).
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <returns>time</returns>
    public DateTime GetLastLibraryVersionChangeTime(ICoreObject controllerTarget)
    {
      ProgramInformationDataBL piData = GetProgramInformationDataBLIfAllowed(controllerTarget);
      // With no program information available, the current UTC time is returned, so callers see
      // every time as a change.
      return piData?.LastTaskCardSettingsModification ?? DateTimeExtensions.EnhancedUtcNow;
    }
    /// <summary>
    /// Check if all given versions are not newer than the act version.
    /// </summary>
    /// <param name="switchMinor">do compare complete version (minor)</param>
    /// <param name="actDisplayVersion">actDisplayVersion</param>
    /// <param name="creaDisplayVersion">creaDisplayVersion</param>
    /// <param name="usingByLibVersion">usingByLibVersion</param>
    /// <param name="usingByLibMajorVersion">usingByLibMajorVersion</param>
    /// <returns>true if element is available</returns>
    public static bool CheckIfElementVersionIsAvailable(bool switchMinor, string actDisplayVersion, string creaDisplayVersion, List<string> usingByLibVersion, List<string> usingByLibMajorVersion)
    {
      // We have switch minor pro lib => use full version (e.g. for SCL toolbox)
      if (switchMinor)
      {
        // first name comes from DB<PLC>.AlarmMessInfo.LdtName, second name comes from DB<PLC>.LdtNameMinorVersion.MinorDependedLdtName
        // e.g. Moment[t]($TIME, $MOMENTARY_TIME) V1.0 (M1.0) and Moment[timestamp1][t2]($TIME,$MOMENTARY_TIME) V1.0 (M2.0)

        // if V1.0 is act than we have no conflicts because of minor version differences.
        // if V2.0 is act then Moment V1.0 (M1.0) may be used by other block

        if (creaDisplayVersion == actDisplayVersion || usingByLibVersion.Contains(actDisplayVersion))
        {
          return true;
        }
      }
      else
      {
        // Display versions must contain a 'V' followed by "major.minor". Without switchMinor, any
        // minor at or above the created minor within the same major counts as available. Example:
        // act V1.3 and crea V1.1 gives true.
        string[] splitActDisplayVersion = actDisplayVersion.Split('V');
        string[] actVersionString = splitActDisplayVersion[1].Split('.');
        int actMajor = int.Parse(actVersionString[0]);
        int actMinor = int.Parse(actVersionString[1]);
        string[] splitCreaDisplayVersion = creaDisplayVersion.Split('V');
        string[] creaVersionString = splitCreaDisplayVersion[1].Split('.');
        int creaMajor = int.Parse(creaVersionString[0]);
        int creaMinor = int.Parse(creaVersionString[1]);
        if ((actMajor == creaMajor && actMinor >= creaMinor) || usingByLibMajorVersion.Contains("V" + actMajor.ToString()))
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Get library guid of element typeGuid
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <returns>if element with typeGuid is known, otherwise EmptyGuid</returns>
    public Guid GetLibGuidForType(ICoreObject controllerTarget, Guid typeGuid)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      if (this.TryGetTypeInfo(plcFamily, typeGuid, out tic))
      {
        return tic.LibGuid;
      }
      else
      {
        return Guid.Empty;
      }
    }
    /// <summary>
    /// Get extended version of GetAvailableVersionGuidsForTypeGuid. This function filters out all versions,
    /// which are not available for the given library version.
    /// </summary>
    /// <param name="controllerTarget">controller target</param>
    /// <param name="typeGuid">type guid</param>
    /// <returns>
    ///   <c>null</c> if type is not available, otherwise available version guids strings will be returned</returns>
    public Dictionary<Guid, string> GetAvailableVersionGuidsForElementForLibVersion(ICoreObject controllerTarget, Guid typeGuid, string libDisplayVersion)
    {
      // only return LibraryVersions, if this library version is available
      Dictionary<Guid, string> versionInfo = new Dictionary<Guid, string>();
      string plc = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      if (this.TryGetTypeInfo(plc, typeGuid, out tic))
      {
        foreach (Guid versionGuid in tic.VersionGuidDisplayVersionHt.Keys)
        {
          // A null libDisplayVersion returns every version of the type. Otherwise only versions
          // available in that library version are returned.
          if (libDisplayVersion == null || this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plc, typeGuid, versionGuid, libDisplayVersion))
          {
            versionInfo.Add(versionGuid, tic.VersionGuidDisplayVersionHt[versionGuid]);
          }
        }
      }
      return versionInfo;
    }

    /// <summary>
    /// Gets the stored element version node of element typeGuid
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="librarySettingsDocument">lbrarySettingsDocument</param>
    /// <param name="elementSettingsDocument">elementSettingsDocument</param>
    /// <returns>if element with typeGuid is known, otherwise EmptyGuid</returns>
    internal XmlElement GetStoredElementVersionNode(ICoreObject controllerTarget, string typeGuid, XmlDocument librarySettingsDocument, XmlDocument elementSettingsDocument)
    {
      typeGuid = typeGuid.ToUpperInvariant();
      if(elementSettingsDocument==null)
      {
        ProgramInformationDataBL programInformationData;
        elementSettingsDocument = this.GetElementTaskCardSettings(controllerTarget, out programInformationData);
      }
      XmlElement versionNode = (XmlElement)elementSettingsDocument.SelectSingleNode("//ElementVersions/LibElement[@TypeGuid='" + typeGuid + "']");
      if (versionNode != null)
      {
        if (librarySettingsDocument == null)
        {
          // Get a library settings document that might get manipulated
          ProgramInformationDataBL programInformationData;
          librarySettingsDocument = this.GetLibraryTaskCardSettings(controllerTarget, out programInformationData);
        }

        bool libraryChanged = false;
        bool libraryElementChanged = false;
        bool elementChanged = false;

        // libraryChanged, libraryElementChanged and elementChanged will not reach us because we have set doStore to false. So ignore the out paramaters.
        XmlDocument unusedLibraryElementSettingsDocument = new XmlDocument(); // Don't care for data
        XmlDocument unusedElementSettingsDocument = new XmlDocument(); // Don't care for data

        Guid libGuid = new Guid(versionNode.GetAttribute("LibGuid"));

        bool switchMinor;

        // There is no attempt to update storages 'Library' or 'ExternalElement'. Hence the false assignments to libraryChanged, libraryElementChanged
        // and elementChanged. They will be unchanged.
        string actualLibDisplayVersion = this.GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(controllerTarget, libGuid, false, librarySettingsDocument, unusedLibraryElementSettingsDocument, unusedElementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, true, true, out switchMinor);
        if (libraryChanged || libraryElementChanged || elementChanged)
        {
          throw new BlockLogicException("No storage update allowed for GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed, but libraryChanged '" + libraryChanged + "' or libraryElementChanged '" + libraryElementChanged + "' or elementChanged '" + elementChanged + "' happend!");
        }

        if (actualLibDisplayVersion != null)
        {
          // The library display version is split on '.', so the major part keeps its "V" prefix,
          // for example "V2". The LibMajor attribute is written the same way in
          // StoreSelectElements, so the XPath matches.
          string[] splitVersion = actualLibDisplayVersion.Split('.');
          string xPathExpr;
          xPathExpr = GetLibElementVersionString(splitVersion[0], splitVersion[1], switchMinor);
          return (XmlElement)versionNode.SelectSingleNode(xPathExpr);
        }
      }
      return null;
    }

    /// <summary>
    /// Gets the stored element version guid of element typeGuid
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="librarySettingsDocument">A settings doucment to use for passive lookups, which manipulation is safe to be discarded. If null then the current library settings document will be used.</param>
    /// <param name="elementSettingsDocument">A settings doucment to use for passive lookups, which manipulation is safe to be discarded. If null then the current element settings document will be used.</param>
    /// <returns>if element with typeGuid is known, otherwise EmptyGuid</returns>
    private string GetStoredElementVersionGuidByTypeGuidInternal(ICoreObject controllerTarget, Guid typeGuid, XmlDocument librarySettingsDocument, XmlDocument elementSettingsDocument)
    {
      XmlElement versionNode = this.GetStoredElementVersionNode(controllerTarget, typeGuid.ToString(), librarySettingsDocument, elementSettingsDocument);

      if (versionNode == null)
      {
        return null;
      }
      return versionNode.GetAttribute("VersionGuid");
    }

    /// <summary>
    /// Gets the stored element version guid of element typeGuid
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <returns>if element with typeGuid is known, otherwise EmptyGuid</returns>
    public string GetStoredElementVersionGuidByTypeGuid(ICoreObject controllerTarget, Guid typeGuid)
    {
      return GetStoredElementVersionGuidByTypeGuidInternal(controllerTarget, typeGuid, null, null);
    }
    /// <summary>
    /// internal version of CheckElementVersionForConflicts
    /// </summary>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="versionGuid">versionGuid of element</param>
    /// <param name="fixTypeVersionGuidHt">table with typeGuids as key and versionGuids as values, which are stored as
    /// needed elements in an object system</param>
    /// <returns>true, if the element (typeGuid, versionGuid) is not available for one or more elements (typeGuid, versionGuid), which are contained in the given pair (typeGuid, versionGuid) and which are stored as "needed element"</returns>
    private bool CheckElementVersionForConflictsInternal(Guid typeGuid, Guid versionGuid, IDictionary<Guid, Guid> fixTypeVersionGuidHt)
    {
      // check "usedInOtherBlocks"
      Guid storedVersion;
      // A type already stored with a different version is a conflict. DerivedFrom links are then
      // followed recursively, and the first conflict found ends the search.
      if (fixTypeVersionGuidHt.TryGetValue(typeGuid, out storedVersion) && versionGuid != storedVersion)
      {
        return true;
      }
      // find all Elements, which are used by this typeGuid/versionGuid
      if (VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt != null)
      {
        foreach (Guid derivedVersionGuid in VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt.Keys)
        {
          bool check = CheckElementVersionForConflictsInternal(VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt[derivedVersionGuid], derivedVersionGuid, fixTypeVersionGuidHt);
          if (check)
          {
            return true;
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Has the version a conflict with a usedInOtherBlock version, which shall stay fix?
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">type guid</param>
    /// <param name="versionGuid">version guid</param>
    /// <returns>true, if the element (typeGuid, versionGuid) conflicts with an element stored as "needed element"</returns> 
    public bool CheckElementVersionForConflicts(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid)
    {
      // An empty type or version guid is always treated as conflicting.
      if (typeGuid == Guid.Empty || versionGuid == Guid.Empty)
      {
        return true;
      }

      IDictionary<Guid, Guid> fixTypeVersionHt = GetAllStoredElements(controllerTarget);
      return CheckElementVersionForConflictsInternal(typeGuid, versionGuid, fixTypeVersionHt);
    }
    /// <summary>
    /// Get StoredElementVersion for typeGuid
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <returns></returns>
    public string GetStoredElementDisplayVersionByTypeGuid(ICoreObject controllerTarget, Guid typeGuid)
    {
      XmlElement versionNode = this.GetStoredElementVersionNode(controllerTarget, typeGuid.ToString(), null, null);
      if (versionNode == null)
      {
        return null;
      }
      return versionNode.GetAttribute("DisplayVersion");
    }

    /// <summary>
    /// find changed entries in most recent librarySettings in ProgramInformationDataBL and update them in controllerTargetFiredLibraryVersions.
    /// If an entry was removed from Dictionary m_ControllerTargetFiredLibraryVersions then this entry is taken from
    /// LibraryVersionService.GetLatestVersionByLibGuidString, because controllerTargetLibraryVersions is initialized first / on first call.
    /// Actually the expected value is taken.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="librarySettingsDocument">actual library version document</param>
    /// <returns>a library version change list containing all changed libraries</returns>
    private List<LibraryVersionChange> UpdateControllerTargetFiredLibraryVersions(ICoreObject controllerTarget, XmlDocument librarySettingsDocument)
    {
      // Initialize change list.
      List<LibraryVersionChange> libVersionsChanges = new List<LibraryVersionChange>();

      XmlElement libraryVersionsNode = (XmlElement)librarySettingsDocument.SelectSingleNode("//LibraryVersions");

      foreach (XmlElement libraryNode in libraryVersionsNode.ChildNodes)
      {
        Guid libGuid = new Guid(libraryNode.GetAttribute("LibGuid"));
        string displayVersion = libraryNode.GetAttribute("DisplayVersion").ToUpperInvariant();
        Dictionary<Guid, string> libVersionHt = m_ControllerTargetFiredLibraryVersions[controllerTarget];
        // The fired table holds the last reported display version per library. A changed value
        // produces one change entry. A library seen for the first time is reported as changing
        // from the latest known version.
        if (libVersionHt.ContainsKey(libGuid))
        {
          string oldDisplayVersion = libVersionHt[libGuid];
          // second (string) comparison is needed because value is only added on startup and val(LatestVersionByLibGuidString) may change
          if (!oldDisplayVersion.Equals(displayVersion))
          {
            libVersionHt.Remove(libGuid);
            libVersionHt.Add(libGuid, displayVersion);
            libVersionsChanges.Add(new LibraryVersionChange(libGuid, oldDisplayVersion, displayVersion));
          }
        }
        else
        {
          string lastDisplayVersion = GetLatestLibDisplayVersionByLibGuid(controllerTarget, libGuid);
          // For a first-time library, the latest known version is the baseline. A stored version
          // equal to it still produces a change entry.
          libVersionHt.Add(libGuid, displayVersion);
          libVersionsChanges.Add(new LibraryVersionChange(libGuid, lastDisplayVersion, displayVersion));
        }
      }
      return libVersionsChanges;
    }

    /// <summary>
    /// find changed entries in most recent librarySettings in ProgramInformationDataBL and update them in controllerTargetFiredElementVersions
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="libraryElementSettingsDocument">actual library element version document</param>
    /// <returns>A list of element changes</returns>
    private List<LibraryVersionChange> UpdateControllerTargetFiredElementVersions(ICoreObject controllerTarget, XmlDocument libraryElementSettingsDocument)
    {
      // Initialize change list.
      List<LibraryVersionChange> elementVersionsChanges = new List<LibraryVersionChange>();

      XmlElement elementsNode = (XmlElement)libraryElementSettingsDocument.SelectSingleNode("//LibraryElements");
      if (elementsNode != null)
      {
          foreach (XmlElement elementNode in elementsNode.ChildNodes)
          {
              // The XML values are parsed into Guid, so differences in case between stored and
              // computed strings do not matter here.
              Guid typeGuid = new Guid(elementNode.GetAttribute("TypeGuid").ToUpperInvariant());
              Guid versionGuid = new Guid(elementNode.GetAttribute("VersionGuid").ToUpperInvariant());
              Dictionary<Guid, Guid> libVersionHt = m_ControllerTargetFiredElementVersions[controllerTarget];
              // Only a changed version guid counts as a change. The change entry carries just the
              // type guid, because display versions are not tracked for elements.
              if (libVersionHt.ContainsKey(typeGuid))
              {
                  // second (string) comparison is needed because value is only added on startup and val(LatestVersionByLibGuidString) may change
                  if (libVersionHt[typeGuid] != versionGuid)
                  {
                      libVersionHt.Remove(typeGuid);
                      libVersionHt.Add(typeGuid, versionGuid);

                      // we don't fill prevDisplayVersion and lastDisplayVersion because we don't need it in WSAlarm DTs; we need the TypeGuids
                      elementVersionsChanges.Add(new LibraryVersionChange(typeGuid, null, null));
                  }
              }
              else
              {
                  libVersionHt.Add(typeGuid, versionGuid);
                  elementVersionsChanges.Add(new LibraryVersionChange(typeGuid, null, null));
              }
          }
      }
      return elementVersionsChanges;
    }

    /// <summary>
    /// Fire StorageChangedEvent, if version of library or element is fired ("do" or "undon't")
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="storageKind">storage, where change happens</param>
    /// <param name="doAction">do or undo action?</param>
    private void FireStorageChangedEvent(ICoreObject controllerTarget, StorageChangedKind storageKind, bool doAction)
    {
      if (!m_ControllerTargetFiredLibraryVersions.ContainsKey(controllerTarget))
        m_ControllerTargetFiredLibraryVersions.Add(controllerTarget, new Dictionary<Guid, string>());
      if (!m_ControllerTargetFiredElementVersions.ContainsKey(controllerTarget))
        m_ControllerTargetFiredElementVersions.Add(controllerTarget, new Dictionary<Guid, Guid>());
      List<LibraryVersionChange> libVersionsChanges;
      XmlDocument piDoc;
      switch (storageKind)
      {
        case StorageChangedKind.Library:
          ProgramInformationDataBL piData;
          piDoc = this.GetLibraryTaskCardSettings(controllerTarget, out piData);
          libVersionsChanges = UpdateControllerTargetFiredLibraryVersions(controllerTarget, piDoc);
          if (!doAction)
          {
            // On undo, each previously fired library whose stored version is gone is reported as
            // reverting to the latest version. It is then dropped from the fired table. The loop
            // runs backwards because it removes entries while iterating.
            Dictionary<Guid, string> fired = m_ControllerTargetFiredLibraryVersions[controllerTarget];
            // libraries,which need an undo
            for (int ix = fired.Count; ix > 0; ix--)
            {
              KeyValuePair<Guid, string> elem = fired.ElementAt(ix - 1);
              Guid libGuid = elem.Key;
              bool libChanged = false;
              bool elementLibraryChanged = false;
              bool elementChanged = false;
              XmlDocument libraryElementSettingsDocument = new XmlDocument(); // Don't care
              XmlDocument elementSettingsDocument = new XmlDocument(); // Don't care

              bool switchMinor;
              string actualLibDisplayVersion = GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(controllerTarget, libGuid, false, piDoc, libraryElementSettingsDocument, elementSettingsDocument, ref libChanged, ref elementLibraryChanged, ref elementChanged, true, true, out switchMinor);
              if (actualLibDisplayVersion == null)
              {
                // The reported previous version is the last fired one, and the new version is the
                // latest known version, which is what an unstored library shows.
                libVersionsChanges.Add(new LibraryVersionChange(libGuid, fired[libGuid], GetLatestLibDisplayVersionByLibGuid(controllerTarget, libGuid)));
                fired.Remove(libGuid);
              }
              // Test if storage has occurred to wrong XmlDocument (should not happen).
              if (libChanged || elementLibraryChanged || elementChanged)
              {
                throw new BlockLogicException("No storage update allowed for GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed, but libraryChanged '" + libChanged + "' or libraryElementChanged '" + elementLibraryChanged + "' or elementChanged '" + elementChanged + "' happend!");
              }
            }
          }
          break;
        case StorageChangedKind.Element:
          {
            XmlDocument libraryElementSettingsDocument = GetLibraryElementVersionStorage(controllerTarget, out piData);
            libVersionsChanges = UpdateControllerTargetFiredElementVersions(controllerTarget, libraryElementSettingsDocument);
            if (!doAction)
            {
              // On undo, types that no longer have a library element node are reported and
              // forgotten. The loop runs backwards for the same reason.
              Dictionary<Guid, Guid> fired = m_ControllerTargetFiredElementVersions[controllerTarget];
              // types,which need an undo
              for (int ix = fired.Count; ix > 0; ix--)
              {
                Guid elementId = fired.ElementAt(ix - 1).Key;
                // elements, which are not used anymoore
                XmlElement storedElementNode = this.GetStoredLibraryElementVersionNode(controllerTarget, elementId.ToString(), null);
                if (storedElementNode == null)
                {
                  fired.Remove(elementId);
                  // we don't fill prevVersion and lastVersion because we don't need it in WSAlarm DTs; we need the TypeGuids
                  libVersionsChanges.Add(new LibraryVersionChange(elementId, null, null));
                }
              }
            }
            break;
          }
        default:
          throw new BlockLogicException("StorageKind: " + storageKind.ToString() + " is unknown!");
      }
      // The events are queued to the end of the transaction, not raised here. Listeners then see
      // the committed state.
      if (StorageChangedEvent != null || LibraryVersionChangesEvent != null)
      {
        // there is at least one listener
        if (libVersionsChanges.Count > 0)
        {
          // there is at least one change => fire event

          ISplTransactionManager transManager = (ISplTransactionManager)m_WorkingContext.DlcManager.Load((string)DlcIds.Iecpl.SplTransactionManager, true);

          if (StorageChangedEvent != null)
          {
            transManager.NotifyAtEndOfTransaction(this.FireStorageChangedEventInternal, new LVSStorageChangedEventArgs(controllerTarget, storageKind, libVersionsChanges.Select(t => t.Guid).ToList(), doAction));
          }

          // Element changes carry no display versions. They feed StorageChangedEvent only and are
          // filtered out of LibraryVersionChangesEvent.
          libVersionsChanges = libVersionsChanges.Where(x => x.PreviousDisplayVersion != null || x.DisplayVersion != null).ToList(); // "Remove" az posdtion does not deliver Previous and Actual
          if (libVersionsChanges.Count > 0 && LibraryVersionChangesEvent != null)
          {
            transManager.NotifyAtEndOfTransaction(this.FireLibraryVersionChangesEvent, new LibraryVersionChangesEventArgs(controllerTarget, libVersionsChanges, doAction ? LibraryChangedAction.Modify : LibraryChangedAction.Remove));
          }
        }
      }
    }

    private void FireStorageChangedEventInternal(object arg)
    {
      LVSStorageChangedEventArgs lvsArg = (LVSStorageChangedEventArgs)arg;

      var handler = this.StorageChangedEvent;
      handler?.Invoke(this, lvsArg);
    }

    private void FireLibraryVersionChangesEvent(object arg)
    {
      LibraryVersionChangesEventArgs lvsArg = (LibraryVersionChangesEventArgs)arg;

      var handler = this.LibraryVersionChangesEvent;
      handler?.Invoke(this, lvsArg);
    }

    /// <summary>
    /// Internal version of GetLibVersion
    /// </summary>
    /// <param name="typeGuid">A type guid, which library version shall be determined.</param>
    /// <param name="controllerTarget">A cotnroller target.</param>
    /// <param name="librarySettingsDocument">A library settings document, which shall be used for passive lookups. If null then the 'current' library settins document is used.</param>
    /// <returns></returns>
    internal string GetLibVersionInternal(Guid typeGuid, ICoreObject controllerTarget, XmlDocument librarySettingsDocument)
    {
      string plcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;


      if (!this.TryGetTypeInfo(plcFamily, typeGuid, out tic))
      {
        return null;
      }

      return this.GetVisualizationLibDisplayVersionByLibGuidInternal(controllerTarget, tic.LibGuid, librarySettingsDocument);

    }

    /// <summary>
    /// Get the proper library version by type guid.
    /// </summary>
    /// <param name="typeGuid">typeGuid</param>
    /// <param name="controllerTarget">controller target object</param>
    /// <returns>display version of lib that contains the given element type</returns>
    public string GetLibVersion(Guid typeGuid, ICoreObject controllerTarget)
    {
      return GetLibVersionInternal(typeGuid, controllerTarget, null);
    }
    /// <summary>
    /// Remove version guid, because it is not needed
    /// </summary>
    /// <param name="plc"></param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="versionGuid">versionGuid of element</param>
    /// <param name="removedVersionGuidsList">list with version guids (key => element) already removed</param>
    /// <param name="selectedTypeGuidVersionGuidsListDict">list with version guids (key => wanted element) of all selected version guids</param>
    /// <param name="versionGuidsToStore">list with wanted version guids, which shall not be removed</param>
    private void RemoveNotNeededVersionGuid(string plc, Guid typeGuid, Guid versionGuid, HashSet<Guid> removedVersionGuidsList, IDictionary<Guid, HashSet<Guid>> selectedTypeGuidVersionGuidsListDict, List<Guid> versionGuidsToStore)
    {
      // Three guards apply: the version must be a candidate, it must not be one the caller asked
      // to store, and it must not be the last candidate. Because of the last one, a type never
      // loses its only remaining version.
      if (selectedTypeGuidVersionGuidsListDict[typeGuid].Contains(versionGuid) &&                    // is version selected?
          !versionGuidsToStore.Contains(versionGuid) &&                                            // is version guid needed?
          selectedTypeGuidVersionGuidsListDict[typeGuid].Count > 1)                                  // is this version guid not the last entry?
      {
        // remove entry
        if (!removedVersionGuidsList.Contains(versionGuid))
        {
          removedVersionGuidsList.Add(versionGuid);
        }
        selectedTypeGuidVersionGuidsListDict[typeGuid].Remove(versionGuid);
        // remove derived version guids, if this Version is the last entry
        if (selectedTypeGuidVersionGuidsListDict[typeGuid].Count == 1)
        {
          Dictionary<Guid, List<Guid>> newVgsNeededForTypeGuid = new Dictionary<Guid, List<Guid>>();
          foreach (Guid jstVersion in selectedTypeGuidVersionGuidsListDict[typeGuid])
          {
            if (VersionGuidCommonLibInfoInternalElementNodeHt[jstVersion].DerivedFromVersionTypeGuidHt != null)
            {
              foreach (Guid derivedVersionGuid in VersionGuidCommonLibInfoInternalElementNodeHt[jstVersion].DerivedFromVersionTypeGuidHt.Keys)
              {
                Guid derivedTypeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[jstVersion].DerivedFromVersionTypeGuidHt[derivedVersionGuid];
                LcsResourceManager.TypeInfoContainer tic;
                if (this.TryGetTypeInfo(plc, derivedTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid)) 
                {
                    if (!newVgsNeededForTypeGuid.ContainsKey(derivedTypeGuid))
                    {
                        newVgsNeededForTypeGuid.Add(derivedTypeGuid, new List<Guid>());
                    }
                    if (!newVgsNeededForTypeGuid[derivedTypeGuid].Contains(derivedVersionGuid))
                    {
                        newVgsNeededForTypeGuid[derivedTypeGuid].Add(derivedVersionGuid);
                    }
                }
              }
            }
          }
          foreach (Guid actDerivedTypeGuid in newVgsNeededForTypeGuid.Keys)
          {
            SetNeededVersionGuidsAndRemoveOthers(plc, actDerivedTypeGuid, newVgsNeededForTypeGuid[actDerivedTypeGuid], removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore);
          }
        }
      }
    }
    /// <summary>
    /// Set needed version guids for a type guid and call RemoveNotNeededVersionGuid for all
    /// not needed version guids
    /// </summary>
    /// <param name="typeGuid">typeGuid</param>
    /// <param name="versionGuidList">needed version guids for this type guid</param>
    /// <param name="removedVersionGuidsList">list with version guids (key => element) already removed</param>
    /// <param name="determinedTypeGuidVersionGuidsListDict">list with version guids (key => wanted element) of all selected version guids</param>
    /// <param name="versionGuidToStore">list with wanted version guids, which shall not be removed</param>
    private void SetNeededVersionGuidsAndRemoveOthers(string plc, Guid typeGuid, List<Guid> versionGuidList, HashSet<Guid> removedVersionGuidsList, IDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict, List<Guid> versionGuidToStore)
    {
      if (determinedTypeGuidVersionGuidsListDict[typeGuid].Count > 0)
      {
        // Narrowing happens only when the single needed version is really a candidate, or when
        // more than one version is needed. A single unknown version would otherwise strip a type
        // down to an arbitrary last survivor.
        if ((versionGuidList.Count == 1 && determinedTypeGuidVersionGuidsListDict[typeGuid].Contains(versionGuidList[0])) || versionGuidList.Count > 1)
        {
          // The loop runs backwards with ElementAt, because RemoveNotNeededVersionGuid removes
          // from this same set during iteration.
          for (int ix = determinedTypeGuidVersionGuidsListDict[typeGuid].Count; ix > 0; ix--)
          {
            Guid jstVersionGuid = determinedTypeGuidVersionGuidsListDict[typeGuid].ElementAt(ix - 1);
            if (!versionGuidList.Contains(jstVersionGuid))
            {
              RemoveNotNeededVersionGuid(plc, typeGuid, jstVersionGuid, removedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, versionGuidToStore);
            }
          }
        }
      }
    }

    /// <summary>
    /// Store the selected element version in the library element storage and in the element taskcard settings.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">typeGuid of element</param>
    /// <param name="versionGuid">versionGuid of element</param>
    /// <param name="displayVersion">display version of element</param>
    /// <param name="librarySettingsDocument">librarySettings from the object System</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettings from the object System</param>
    /// <param name="elementSettingsDocument">elementSettings from the object System</param>
    /// <param name="libraryChanged">flag is set to true if library node has changed</param>
    /// <param name="libraryElementChanged">flag is set to true if library element node has changed</param>
    /// <param name="elementChanged">flag is set to true if element node has changed</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    private void StoreSelectElements(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, string displayVersion, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, ref bool libraryChanged, ref bool libraryElementChanged, ref bool elementChanged, bool undertakeVersion, bool freezeVersion)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      if (!this.TryGetTypeInfo(plcFamily, typeGuid, out tic))
      {
        throw new BlockLogicException("TypeGuid: " + typeGuid + " for PLC: " + plcFamily + " is not related to a library known by LibraryVersionService!");
      }
      Guid libGuid = tic.LibGuid;
      bool switchMinor;
      string libDisplayVersion = GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(controllerTarget, libGuid, true, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, out switchMinor);
      // With no stored library version, the latest version available on the target is stored
      // first. Element nodes always hang under a concrete library version.
      if (libDisplayVersion == null)
      {
        libDisplayVersion = GetLatestLibVersionForLibGuidOnTarget(controllerTarget, libGuid);
        StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, libDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, switchMinor);
      }
      // The library element storage is updated even when the element is not available in the
      // library version. The element settings below are written only when it is.
      StoreLibraryElementVersionNode(controllerTarget, typeGuid, versionGuid, libraryElementSettingsDocument, ref libraryElementChanged);
      if (this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plcFamily, typeGuid, versionGuid, libDisplayVersion))
      {
        string[] splitVersion = libDisplayVersion.Split('.');
        XmlElement libElementNode = (XmlElement)elementSettingsDocument.SelectSingleNode("//ElementVersions/LibElement[@TypeGuid='" + typeGuid.ToString().ToUpperInvariant() + "']");
        XmlElement libElementVersionNode;
        if (libElementNode != null)
        {
          // SwitchMinor decides whether LibElementVersion nodes are keyed by major only or by
          // major and minor. With major only, a minor change overwrites the same node.
          string xPathExpr = GetLibElementVersionString(splitVersion[0], splitVersion[1], this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid]);
          libElementVersionNode = (XmlElement)libElementNode.SelectSingleNode(xPathExpr);
          if (libElementVersionNode == null)
          {
            libElementVersionNode = elementSettingsDocument.CreateElement("LibElementVersion");
            libElementVersionNode.SetAttribute("LibMajor", splitVersion[0]);
            libElementNode.AppendChild(libElementVersionNode);
            elementChanged = true;
          }
          else
          {
            string oldValue = libElementVersionNode.GetAttribute("LibMinor");
            elementChanged = elementChanged || (!splitVersion[1].Equals(oldValue));
            oldValue = libElementVersionNode.GetAttribute("CreatedByLibVersion");
            elementChanged = elementChanged || (!VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].CreatedByLibVersion.Equals(oldValue));
            oldValue = libElementVersionNode.GetAttribute("LdtName");
            elementChanged = elementChanged || (!VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].PlcSpecificaHt.ElementAt(0).Value.SpecificName["LDT"].Equals(oldValue));
            oldValue = libElementVersionNode.GetAttribute("VersionGuid");
            elementChanged = elementChanged || (!versionGuid.ToString().ToUpperInvariant().Equals(oldValue));
            oldValue = libElementVersionNode.GetAttribute("DisplayVersion");
            elementChanged = elementChanged || (!displayVersion.Equals(oldValue));
          }
        }
        else
        {
          XmlElement elementVersionsNode = (XmlElement)elementSettingsDocument.SelectSingleNode("//ElementVersions");
          libElementNode = elementSettingsDocument.CreateElement("LibElement");
          libElementNode.SetAttribute("LibGuid", libGuid.ToString().ToUpperInvariant());
          libElementNode.SetAttribute("TypeGuid", typeGuid.ToString().ToUpperInvariant());
          libElementVersionNode = elementSettingsDocument.CreateElement("LibElementVersion");
          libElementVersionNode.SetAttribute("LibMajor", splitVersion[0]);
          libElementNode.AppendChild(libElementVersionNode);
          elementVersionsNode.AppendChild(libElementNode);
          elementChanged = true;
        }
        libElementVersionNode.SetAttribute("LibMinor", splitVersion[1]);
        libElementVersionNode.SetAttribute("CreatedByLibVersion", VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].CreatedByLibVersion);
        libElementVersionNode.SetAttribute("LdtName", VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].PlcSpecificaHt.ElementAt(0).Value.SpecificName["LDT"]);
        libElementVersionNode.SetAttribute("VersionGuid", versionGuid.ToString().ToUpperInvariant());
        libElementVersionNode.SetAttribute("DisplayVersion", displayVersion);
        AppendDerivedElementVersionNodes(plcFamily, versionGuid, elementSettingsDocument, libElementVersionNode);
      }
    }

    /// <summary>
    /// Determines the elements for storage
    /// </summary>
    /// <param name="plc"></param>
    /// <param name="elementTypeGuidVersionGuidToStore">All pairs type guid and version guid, which the user has selected.</param>
    /// <param name="determinedTypeGuidVersionGuidsListDict">The determined type guid version guids list dictionary.</param>
    /// <param name="controllerTarget">The controller target.</param>
    /// <param name="librarySettingsDocument">The current library settings document (taskcardLibrarySettings).</param>
    /// <param name="libraryElementSettingsDocument">The library element setting documents.</param>
    /// <param name="elementSettingsDocument">The element setting document that might be manipulated.</param>
    /// <param name="freezeVersion">if set to <c>true</c> [freeze version].</param>
    private void DetermineElementsForCompleteStorage(string plc, IDictionary<Guid, Guid> elementTypeGuidVersionGuidToStore, IDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict, ICoreObject controllerTarget, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, bool freezeVersion)
    {
      IMDDService metadata = ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).MDD;
      List<Guid> versionGuidsToStore = new List<Guid>(elementTypeGuidVersionGuidToStore.Values);
      IDictionary<Guid, IDictionary<Guid, Guid>> versionGuidDerivesToVersionTypeGuidHt = new PEDictionary<Guid, IDictionary<Guid, Guid>>();
      HashSet<Guid> checkedVersionGuidsList = new HashSet<Guid>();
      List<Guid> storeVersionGuidsList = new List<Guid>();
      HashSet<Guid> removedVersionGuidsList = new HashSet<Guid>();
      foreach (Guid typeGuid in elementTypeGuidVersionGuidToStore.Keys)
      {
        Guid versionGuid = elementTypeGuidVersionGuidToStore[typeGuid];
        // First each requested pair is expanded into every reachable candidate, through
        // DerivedFrom links and through dependants. Then the type is narrowed to the versions
        // requested so far.
        DetermineElementsForStorageInternal(plc, typeGuid, versionGuid, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, controllerTarget, librarySettingsDocument, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, metadata);
        // storeVersionGuidsList grows with each requested pair and is never cleared. For a later
        // type it therefore also holds versions requested for earlier types. Only those matching
        // the current type's candidates take effect.
        storeVersionGuidsList.Add(versionGuid);
        // remove all version guids, which are not needed
        SetNeededVersionGuidsAndRemoveOthers(plc, typeGuid, storeVersionGuidsList, removedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, versionGuidsToStore);
      }
      // This list is handed to SelectElementsForStorage as the set of confirmed versions and is
      // shared across all passes of the loop.
      HashSet<Guid> tempFreezeVersionList = new HashSet<Guid>();
      int numberOfDeadLockRemovals;
      // The loop repeats while a pass removes at least one candidate. The removal count is the
      // only progress measure. Since removals never shrink the set, the loop ends once a full
      // pass, including the three tie-breakers, removes nothing.
      do
      {
        numberOfDeadLockRemovals = removedVersionGuidsList.Count;
        checkedVersionGuidsList = new HashSet<Guid>();
        foreach (KeyValuePair<Guid, Guid> elementPair in elementTypeGuidVersionGuidToStore)
        {
          Guid typeGuid = elementPair.Key;
          Guid versionGuid = elementPair.Value;
          SelectElementsForStorage(plc, typeGuid, versionGuid, checkedVersionGuidsList, removedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, versionGuidsToStore, controllerTarget, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, tempFreezeVersionList, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, metadata);
        }
        // This is tie-breaker 1. It takes the element version shown for the stored library
        // version. It stops after the first type that produces a removal, so the normal selection
        // pass runs again before another tie is broken.
        if (numberOfDeadLockRemovals == removedVersionGuidsList.Count)
        {
          // additional deadlock removal runs
          // 1. use library Versions for version selection
          foreach (Guid typeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
          {
            if (determinedTypeGuidVersionGuidsListDict[typeGuid].Count > 1)
            {
              string libDisplayVersion = this.GetLibVersionInternal(typeGuid, controllerTarget, librarySettingsDocument);
              if (libDisplayVersion != null)
              {
                // take the current version as the last known version
                string storedVersionGuid = GetVisualizationElementVersionGuidByTypeGuidInternal(controllerTarget, typeGuid, libDisplayVersion, librarySettingsDocument, elementSettingsDocument);
                if (storedVersionGuid != null)
                {
                  storeVersionGuidsList = new List<Guid>() { new Guid(storedVersionGuid) };
                  SetNeededVersionGuidsAndRemoveOthers(plc, typeGuid, storeVersionGuidsList, removedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, versionGuidsToStore);
                  if (numberOfDeadLockRemovals != removedVersionGuidsList.Count)
                  {
                    break;
                  }
                }
              }
            }
          }
        }
        // This is tie-breaker 2, and it runs only if tie-breaker 1 removed nothing. It uses the
        // version recorded in the library element storage.
        if (numberOfDeadLockRemovals == removedVersionGuidsList.Count)
        {
          // 2. use storedLibraryElement for version selection
          foreach (Guid typeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
          {
            if (determinedTypeGuidVersionGuidsListDict[typeGuid].Count > 1)
            {
              string storedLibraryElementVersionGuidString = GetStoredLibraryElementVersionInternal(controllerTarget, typeGuid, libraryElementSettingsDocument);
              if (storedLibraryElementVersionGuidString != null)
              {
                storeVersionGuidsList = new List<Guid>() { new Guid(storedLibraryElementVersionGuidString) };
                SetNeededVersionGuidsAndRemoveOthers(plc, typeGuid, storeVersionGuidsList, removedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, versionGuidsToStore);
                if (numberOfDeadLockRemovals != removedVersionGuidsList.Count)
                {
                  break;
                }
              }
            }
          }
        }
        // This is the last tie-breaker. It takes the highest display version among the remaining
        // candidates. GetLatestVersionGuid returns Guid.Empty only for an empty list, and the
        // Count > 1 guard excludes that case.
        if (numberOfDeadLockRemovals == removedVersionGuidsList.Count)
        {
          // 3. use latest versionGuid for version selection
          foreach (Guid typeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
          {
            if (determinedTypeGuidVersionGuidsListDict[typeGuid].Count > 1)
            {
              Guid actLatestVersionGuid = GetLatestVersionGuid(plc, typeGuid, determinedTypeGuidVersionGuidsListDict[typeGuid].ToList());
              if (actLatestVersionGuid != Guid.Empty)
              {
                storeVersionGuidsList = new List<Guid>() { actLatestVersionGuid };
                SetNeededVersionGuidsAndRemoveOthers(plc, typeGuid, storeVersionGuidsList, removedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, versionGuidsToStore);
                if (numberOfDeadLockRemovals != removedVersionGuidsList.Count)
                {
                  break;
                }
              }
            }
          }
        }
      } while (numberOfDeadLockRemovals != removedVersionGuidsList.Count);
    }

    /// <summary>
    /// Gets the latest version guid of a list of version guids.
    /// </summary>
    internal Guid GetLatestVersionGuid(string plc, Guid typeGuid, List<Guid> versionGuids)
    {
      Guid actLatestVersionGuid = Guid.Empty;
      int actLatestMajor = 0;
      int actLatestMinor = 0;
      foreach (Guid jstVersionGuid in versionGuids)
      {
        // A version guid without a display version for this type and family throws a
        // KeyNotFoundException.
        string[] jstSplitDisplayVersion = GetTypeInfo(typeGuid, plc).VersionGuidDisplayVersionHt[jstVersionGuid].Split('V');
        string[] jstVersionString = jstSplitDisplayVersion[1].Split('.');
        int jstMajor = int.Parse(jstVersionString[0]);
        int jstMinor = int.Parse(jstVersionString[1]);
        // Example: V2.0 beats V1.9, and V1.10 beats V1.9, because the numbers are compared, not
        // the strings. Every real version has a major of at least 1, so starting from 0.0 works.
        if ((jstMajor > actLatestMajor) || ((jstMajor == actLatestMajor) && jstMinor > actLatestMinor))
        {
          actLatestMajor = jstMajor;
          actLatestMinor = jstMinor;
          actLatestVersionGuid = jstVersionGuid;
        }
      }
      return actLatestVersionGuid;
    }

    /// <summary>
    /// Checks if an element version conflicts with the element versions, which shall be stored.
    /// </summary>
    /// <param name="plc">plc family of all elements</param>
    /// <param name="typeGuid">type guid</param>
    /// <param name="versionGuid">version guid</param>
    /// <param name="elementTypeGuidVersionGuidToStore">table with type guids and version guids, which shall be stored</param>
    /// <returns>true, if conflict happens</returns>
    internal bool CheckForConflicts(string plc, Guid typeGuid, Guid versionGuid, IDictionary<Guid, Guid> elementTypeGuidVersionGuidToStore)
    {
      HashSet<Guid> checkedVersionGuidsList = new HashSet<Guid>();
      PEDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict = new PEDictionary<Guid, HashSet<Guid>>();
      DetermineElementsForUndertakeStorageInternal(plc, typeGuid, versionGuid, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict);
      foreach (Guid actTypeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
      {
        Guid versionGuidToStore;
        // ElementAt(0) is the first version found for the type while following DerivedFrom links
        // from the given pair. It differs from the caller's requested version exactly when the
        // pair would override that request.
        if (elementTypeGuidVersionGuidToStore.TryGetValue(actTypeGuid, out versionGuidToStore) &&
            versionGuidToStore != determinedTypeGuidVersionGuidsListDict[actTypeGuid].ElementAt(0))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Store a selected element version and, if the version is undertaken, a library version that contains it.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="selectedTypeGuid">selected type guid</param>
    /// <param name="selectedVersionGuid">selected version guid</param>
    /// <param name="librarySettingsDocument">librarySettings from the object System</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettings from the object System</param>
    /// <param name="elementSettingsDocument">elementSettings from the object System</param>
    /// <param name="libraryChanged">flag is set to true if library node has changed</param>
    /// <param name="libraryElementChanged">flag is set to true if library element node has changed</param>
    /// <param name="elementChanged">flag is set to true if element node has changed</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <param name="plc">plc family of the element</param>
    public void StoreElement(ICoreObject controllerTarget, Guid selectedTypeGuid, Guid selectedVersionGuid, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, ref bool libraryChanged, ref bool libraryElementChanged, ref bool elementChanged, bool undertakeVersion, bool freezeVersion, string plc)
    {
      LcsResourceManager.TypeInfoContainer tic = GetTypeInfo(selectedTypeGuid, plc);
      StoreSelectElements(controllerTarget, selectedTypeGuid, selectedVersionGuid, tic.VersionGuidDisplayVersionHt[selectedVersionGuid], librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion);
      if (undertakeVersion)
      {
        Guid libGuid = tic.LibGuid;
        string libDisplayVersion = StoreLibDisplayVersionForLibGuidIfNothingIsStoredYetInternal(controllerTarget, libGuid, true, freezeVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged);
        // The stored library version may not contain the selected element version. The newest
        // library version that does is then stored instead, and the element is stored again under
        // it.
        if (!this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plc, selectedTypeGuid, selectedVersionGuid, libDisplayVersion))
        {
          // use the latest library version, which contains the selected element version
          libDisplayVersion = GetLatestValidLibDisplayVersionByLibGuidForElementVersion(controllerTarget, libGuid, selectedTypeGuid, selectedVersionGuid);
          if (libDisplayVersion != null)
          {
            StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, libDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, true, freezeVersion, this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid]);
            StoreSelectElements(controllerTarget, selectedTypeGuid, selectedVersionGuid, tic.VersionGuidDisplayVersionHt[selectedVersionGuid], librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, true, freezeVersion);
          }
        }
      }
    }

    /// <summary>
    /// Determine and store the element versions for the given pairs of type guid and version guid.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="elementTypeGuidVersionGuidToStore">table with type guids and version guids, which shall be stored</param>
    /// <param name="librarySettingsDocument">librarySettings from the object System</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettings from the object System</param>
    /// <param name="elementSettingsDocument">elementSettings from the object System</param>
    /// <param name="libraryChanged">flag is set to true if library node has changed</param>
    /// <param name="libraryElementChanged">flag is set to true if library element node has changed</param>
    /// <param name="elementChanged">flag is set to true if element node has changed</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <returns>true, if a stored version is available in the actual library version; false, otherwise</returns>
    private bool StoreElementVersionGuidAndDisplayVersionForTypeGuidInternal(ICoreObject controllerTarget, PEDictionary<Guid, Guid> elementTypeGuidVersionGuidToStore, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, ref bool libraryChanged, ref bool libraryElementChanged, ref bool elementChanged, bool undertakeVersion, bool freezeVersion)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      foreach (Guid typeGuid in elementTypeGuidVersionGuidToStore.Keys)
      {
        LcsResourceManager.TypeInfoContainer tic;
        if (!this.TryGetTypeInfo(plcFamily, typeGuid, out tic))
        {
          throw new BlockLogicException("TypeGuid: " + typeGuid + " for PLC: " + plcFamily + " is not related to a library known by LibraryVersionService!");
        }
      }

      PEDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict;
      // undertakeVersion follows DerivedFrom links only. freezeVersion computes both results and
      // keeps the complete one only if it agrees with the undertake result and with the stored
      // versions. Otherwise the full conflict resolution is used.
      if (undertakeVersion)
      {
        determinedTypeGuidVersionGuidsListDict = DetermineElementsForUndertakeStorage(plcFamily, elementTypeGuidVersionGuidToStore);
      }
      else if (freezeVersion)
      {
        PEDictionary<Guid, HashSet<Guid>> completeTypeGuidVersionGuidsListDict = new PEDictionary<Guid, HashSet<Guid>>();
        DetermineElementsForCompleteStorage(plcFamily, elementTypeGuidVersionGuidToStore, completeTypeGuidVersionGuidsListDict, controllerTarget, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, true);
        determinedTypeGuidVersionGuidsListDict = DetermineElementsForUndertakeStorage(plcFamily, elementTypeGuidVersionGuidToStore);
        // use the complete storage only, if it selects the same versions as the undertake storage
        bool useCompleteStorage = true;
        foreach (Guid actTypeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
        {
          // The complete result is rejected when it lacks a type, when one side is empty and the
          // other is not, or when the first chosen version differs. ElementAt(0) is the version
          // stored for the type.
          if (!completeTypeGuidVersionGuidsListDict.ContainsKey(actTypeGuid) ||
              (determinedTypeGuidVersionGuidsListDict[actTypeGuid].Count == 0 && completeTypeGuidVersionGuidsListDict[actTypeGuid].Count != 0) ||
              (determinedTypeGuidVersionGuidsListDict[actTypeGuid].Count != 0 && completeTypeGuidVersionGuidsListDict[actTypeGuid].Count == 0) ||
              (determinedTypeGuidVersionGuidsListDict[actTypeGuid].Count > 0 && determinedTypeGuidVersionGuidsListDict[actTypeGuid].ElementAt(0) != completeTypeGuidVersionGuidsListDict[actTypeGuid].ElementAt(0)))
          {
            useCompleteStorage = false;
            break;
          }
        }
        if (useCompleteStorage)
        {
          // the complete storage must not conflict with already stored versions
          foreach (Guid actTypeGuid in completeTypeGuidVersionGuidsListDict.Keys)
          {
            // This reads the persisted element settings, not the documents passed in. Changes made
            // earlier in this call are therefore not taken into account.
            string storedVersionGuid = GetStoredElementVersionGuidByTypeGuid(controllerTarget, actTypeGuid);
            if (storedVersionGuid != null && completeTypeGuidVersionGuidsListDict[actTypeGuid].Count > 0 &&
                completeTypeGuidVersionGuidsListDict[actTypeGuid].ElementAt(0) != new Guid(storedVersionGuid))
            {
              useCompleteStorage = false;
              break;
            }
          }
        }
        if (useCompleteStorage)
        {
          determinedTypeGuidVersionGuidsListDict = completeTypeGuidVersionGuidsListDict;
        }
      }
      else
      {
        determinedTypeGuidVersionGuidsListDict = new PEDictionary<Guid, HashSet<Guid>>();
        DetermineElementsForCompleteStorage(plcFamily, elementTypeGuidVersionGuidToStore, determinedTypeGuidVersionGuidsListDict, controllerTarget, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, false);
      }

      foreach (Guid actTypeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
      {
        // Only the first remaining candidate per type is stored. After resolution each type
        // normally holds one version, but a type left with several stores whichever the set yields
        // first.
        if (determinedTypeGuidVersionGuidsListDict[actTypeGuid].Count > 0)
        {
          Guid actVersionGuid = determinedTypeGuidVersionGuidsListDict[actTypeGuid].ElementAt(0);
          StoreElement(controllerTarget, actTypeGuid, actVersionGuid, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, plcFamily);
        }
      }

      bool otherLibVersionAvailable = false;
      // The return value becomes true once any requested element is available in the stored, or
      // newly stored, library version of its library. Types after the first match are not checked,
      // and no library version is stored for them.
      foreach (Guid typeGuid in elementTypeGuidVersionGuidToStore.Keys)
      {
        Guid libGuid = GetTypeInfo(typeGuid, plcFamily).LibGuid;
        bool switchMinor;
        string libDisplayVersion = GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(controllerTarget, libGuid, true, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, out switchMinor);
        if (libDisplayVersion == null)
        {
          libDisplayVersion = GetLatestLibVersionForLibGuidOnTarget(controllerTarget, libGuid);
          StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, libDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, switchMinor);
        }
        Guid versionGuid = elementTypeGuidVersionGuidToStore[typeGuid];
        if (this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plcFamily, typeGuid, versionGuid, libDisplayVersion))
        {
          otherLibVersionAvailable = true;
          break;
        }
      }
      return otherLibVersionAvailable;
    }

    /// <summary>
    /// Check if version for tpes shall be stored and store it
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="determinedTypeGuidVersionGuidsListDict">table with type guids and version guids, which are all results of this version selection run</param>
    /// <param name="librarySettingsDocument">library taskcardLibrarySettings</param>
    /// <param name="freezeVersion">freeze version</param>
    private void DetermineElementsForStorageInternal(string plc, Guid typeGuid, Guid versionGuid, HashSet<Guid> checkedVersionGuidsList, IDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict, ICoreObject controllerTarget, XmlDocument librarySettingsDocument, IDictionary<Guid, IDictionary<Guid, Guid>> versionGuidDerivesToVersionTypeGuidHt, bool freezeVersion, IMDDService iMddService)
    {
      checkedVersionGuidsList.Add(versionGuid);
      if (!determinedTypeGuidVersionGuidsListDict.ContainsKey(typeGuid))
      {
        determinedTypeGuidVersionGuidsListDict.Add(typeGuid, new HashSet<Guid>());
      }
      if (!determinedTypeGuidVersionGuidsListDict[typeGuid].Contains(versionGuid))
      {
        determinedTypeGuidVersionGuidsListDict[typeGuid].Add(versionGuid);
      }

      // check DerivedFrom versionGuids and their dependants
      InternalElementNode internalElementNode = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid];
      PEDictionary<Guid, Guid> derivedFromVersionTypeGuidHt = internalElementNode.DerivedFromVersionTypeGuidHt;
      if (derivedFromVersionTypeGuidHt != null)
      {
        foreach (KeyValuePair<Guid, Guid> kvp in derivedFromVersionTypeGuidHt)
        {
          Guid derivedVersionGuid = kvp.Key;
          if (!checkedVersionGuidsList.Contains(derivedVersionGuid))
          {
            LcsResourceManager.TypeInfoContainer tic;
            Guid derivedTypeGuid = kvp.Value;
            if (this.TryGetTypeInfo(plc, derivedTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
            {
              DetermineElementsForStorageInternal(plc, derivedTypeGuid, derivedVersionGuid, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, controllerTarget, librarySettingsDocument, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, iMddService);
            }
          }
        }
      }
      // check dependant elements
      // do not check Structure types (LibBasicType "INT32", ...) => they are explicit dependant,
      //                               otherwise not all derived (hard wired) dependancies would be able to be versionised.
      if (internalElementNode.IsLibraryElement == "LibBasicType")
      {
        InternalElementPLCSpezifica pLCSpezifica;

        if (internalElementNode.PlcSpecificaHt.TryGetValue(plc, out pLCSpezifica) && pLCSpezifica.SpecificName.ContainsKey("SDT"))
          return;
      }
      // Dependants are followed only when their version exists for this family and is available in
      // the library version stored for their type. The link is recorded in
      // versionGuidDerivesToVersionTypeGuidHt so that SelectElementsForStorage can later check it
      // as hard-wired.
      if (VersionGuidDerivesToVersionTypeGuidHt.TryGetValue(new PlcLibElementVersionId(versionGuid), out List<InternalElementNode> dependantVersionGuidsList))
      {
        for (int i = 0; i < dependantVersionGuidsList.Count; i++)
        {
          Guid depVersionGuid = (Guid)dependantVersionGuidsList[i].VersionGuid;
          Guid depTypeGuid = dependantVersionGuidsList[i].TypeGuid;
          // only handle needed DerivedFromElements;
          if (!freezeVersion || (this.LCSResourceManager.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(depVersionGuid, out IDictionary<string, InternalElementPLCSpezifica> plcSpecificaHt) &&
                                 plcSpecificaHt.TryGetValue(plc, out InternalElementPLCSpezifica plcSpezifica) &&
                                 LCSFilterResults.RemoveElemFromTree != BlockLogic.LibraryContentService.CheckMddAttributes(plcSpezifica, iMddService)))
          {
            if (!checkedVersionGuidsList.Contains(depVersionGuid))
            {
              LcsResourceManager.TypeInfoContainer tic;
              if (this.TryGetTypeInfo(plc, depTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.ContainsKey(depVersionGuid))
              {
                // The dependant's library version is the stored one, or the latest on the target
                // if none is stored.
                string libDisplayVersion = GetLibVersionInternal(depTypeGuid, controllerTarget, librarySettingsDocument);
                if (this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plc, depTypeGuid, depVersionGuid, libDisplayVersion))
                {
                  IDictionary<Guid, Guid> hostedDependantsHT;
                  if (!versionGuidDerivesToVersionTypeGuidHt.TryGetValue(versionGuid, out hostedDependantsHT))
                  {
                      hostedDependantsHT = new PEDictionary<Guid, Guid>();
                      versionGuidDerivesToVersionTypeGuidHt.Add(versionGuid, hostedDependantsHT);
                  }
                  if (!hostedDependantsHT.ContainsKey(depVersionGuid))
                  {
                      hostedDependantsHT.Add(depVersionGuid, depTypeGuid);
                  }
                  DetermineElementsForStorageInternal(plc, depTypeGuid, depVersionGuid, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict, controllerTarget, librarySettingsDocument, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, iMddService);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Check if version for types shall be stored and store it.
    /// </summary>
    /// <param name="plc">plc family of all elements</param>
    /// <param name="elementTypeGuidVersionGuidToStore">table with type guids and version guids, which shall be stored</param>
    /// <returns>determinedTypeGuidVersionGuidsListDict: table with type guids and version guids, which are all results of this version selection run</returns>
    internal PEDictionary<Guid, HashSet<Guid>> DetermineElementsForUndertakeStorage(string plc, PEDictionary<Guid, Guid> elementTypeGuidVersionGuidToStore)
    {
      HashSet<Guid> checkedVersionGuidsList = new HashSet<Guid>();
      PEDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict = new PEDictionary<Guid, HashSet<Guid>>();
      foreach (KeyValuePair<Guid, Guid> typeGuidVersionGuidPair in elementTypeGuidVersionGuidToStore)
      {
        DetermineElementsForUndertakeStorageInternal(plc, typeGuidVersionGuidPair.Key, typeGuidVersionGuidPair.Value, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict);
      }
      return determinedTypeGuidVersionGuidsListDict;
    }
    /// <summary>
    /// Determine elements for undertake storage internal
    /// </summary>
    /// <param name="plc">plc family of all elements</param>
    /// <param name="typeGuid">typeGuid</param>
    /// <param name="versionGuid">versionGuid</param>
    /// <param name="checkedVersionGuidsList">a list to hold all checked version guids</param>
    /// <param name="determinedTypeGuidVersionGuidsListDict">table with type guids and version guids, which are all results of this version selection run</param>
    internal void DetermineElementsForUndertakeStorageInternal(string plc, Guid typeGuid, Guid versionGuid, HashSet<Guid> checkedVersionGuidsList, IDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict)
    {
      checkedVersionGuidsList.Add(versionGuid);
      if (!determinedTypeGuidVersionGuidsListDict.ContainsKey(typeGuid))
      {
        determinedTypeGuidVersionGuidsListDict.Add(typeGuid, new HashSet<Guid>());
      }
      if (!determinedTypeGuidVersionGuidsListDict[typeGuid].Contains(versionGuid))
      {
        determinedTypeGuidVersionGuidsListDict[typeGuid].Add(versionGuid);
      }

      // check DerivedFrom versionGuids and their dependants
      if (VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt != null)
      {
        foreach (KeyValuePair<Guid, Guid> kvp in VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt)
        {
          Guid derivedVersionGuid = kvp.Key;
          Guid derivedTypeGuid = kvp.Value;
          LcsResourceManager.TypeInfoContainer tic;
          // Add is used as the visited test, so every derived version is visited at most once, and
          // DerivedFrom cycles cannot recurse forever.
          if (checkedVersionGuidsList.Add(derivedVersionGuid) && this.TryGetTypeInfo(plc, derivedTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
          {
            DetermineElementsForUndertakeStorageInternal(plc, derivedTypeGuid, derivedVersionGuid, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict);
          }
        }
      }
    }
    /// <summary>
    /// Is version conflicting with already stored library/element versions?
    /// </summary>
    /// <param name="typeGuid">type guid</param>
    /// <param name="versionGuid">version guid</param>
    /// <param name="controllerTarget">target object</param>
    /// <returns>true, if conflict happens</returns>
    internal bool IsVersionConflicting(Guid typeGuid, Guid versionGuid, ICoreObject controllerTarget)
    {
      string plc = LCSDefines.GetLibraryPLCFamily(controllerTarget);
      PEDictionary<Guid, HashSet<Guid>> determinedTypeGuidVersionGuidsListDict = new PEDictionary<Guid, HashSet<Guid>>();
      HashSet<Guid> checkedVersionGuidsList = new HashSet<Guid>();
      this.DetermineElementsForUndertakeStorageInternal(plc, typeGuid, versionGuid, checkedVersionGuidsList, determinedTypeGuidVersionGuidsListDict);
      // double check if version, which shall be stored, does not conflict with already stored version
      foreach (Guid actTypeGuid in determinedTypeGuidVersionGuidsListDict.Keys)
      {
        string storedVersionGuid = this.GetStoredElementVersionGuidByTypeGuid(controllerTarget, actTypeGuid);
        // Only the first derived version per type is compared with the stored one. Types without a
        // stored version never conflict.
        if (storedVersionGuid != null &&
            determinedTypeGuidVersionGuidsListDict[actTypeGuid].Count > 0 &&
            new Guid(storedVersionGuid) != determinedTypeGuidVersionGuidsListDict[actTypeGuid].ElementAt(0))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Determines if elements are available according to other library minor/major versions
    /// In deh case of derived element, it checks if the derived element is needed and
    /// then check in this case if its dependant elements are needed.
    /// </summary>
    /// <param name="typeGuid">typeGuid</param>
    /// <param name="versionGuid">versionGuid</param>
    /// <param name="checkedVersionGuidsList">list of version guids, which were checked</param>
    /// <param name="removedVersionGuidsList">list of version guids, which were removed</param>
    /// <param name="selectedTypeGuidVersionGuidsListDict">list of version guids, which were selected</param>
    /// <param name="versionGuidsToStore">list of possible version guids, which shall be selected</param>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="librarySettingsDocument">library settings document</param>
    /// <param name="libraryElementSettingsDocument">library element settings document</param>
    /// <param name="elementSettingsDocument">element settings document</param>
    /// <param name="freezeVersion">freeze version</param>
    /// <param name="allSectectedVersionGuidsList">all selected version guids</param>
    /// <param name="versionGuidDerivesToVersionTypeGuidHt">derives VersionGuid to list of wired-in VersionGuids</param>
    /// <returns>true, if the element (typeGuid, versionGuid) is available</returns>
    private bool SelectElementsForStorage(
      string plc,
      Guid typeGuid, 
      Guid versionGuid,
      HashSet<Guid> checkedVersionGuidsList,
      HashSet<Guid> removedVersionGuidsList,
      IDictionary<Guid, HashSet<Guid>> selectedTypeGuidVersionGuidsListDict,
      List<Guid> versionGuidsToStore,
      ICoreObject controllerTarget,
      XmlDocument librarySettingsDocument,
      XmlDocument libraryElementSettingsDocument,
      XmlDocument elementSettingsDocument,
      HashSet<Guid> allSectectedVersionGuidsList,
      IDictionary<Guid, IDictionary<Guid, Guid>> versionGuidDerivesToVersionTypeGuidHt,
      bool freezeVersion,
      IMDDService iMddService)
    {
      // This starts as true and is only cleared by a failed recursive check or by an unresolved
      // type. A version is added to allSectectedVersionGuidsList only when nothing below it
      // failed, which lets later passes skip it.
      bool availableElements = true;
      checkedVersionGuidsList.Add(versionGuid);
      // Versions already confirmed in an earlier call are not re-examined. Only the final count
      // check runs for them, so repeated passes of the deadlock loop stay cheap.
      if (!allSectectedVersionGuidsList.Contains(versionGuid))
      {
        // the element (typeGuid, versionGuid) is still not set up to store probably
        // check DerivedElements of given element
        if (VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt != null)
        {
          foreach (Guid derivedVersionGuid in VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt.Keys)
          {
            Guid derivedTypeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt[derivedVersionGuid];
            LcsResourceManager.TypeInfoContainer tic;
            if (this.TryGetTypeInfo(plc, derivedTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
            {
              // if the type (derivedTypeGuid) has already a selected versionGuid 
              // (only one has to be selected, because type has exactly one "selected" version)
              // and there is no other selected element (typeGuid) for the actual library version,
              // then remove selected version guids (if this derived version guid is the only version guid)
              if (selectedTypeGuidVersionGuidsListDict.TryGetValue(typeGuid, out HashSet<Guid> selVerGuidsForTypeGuid) && selVerGuidsForTypeGuid.Count == 1 &&
                  !removedVersionGuidsList.Contains(versionGuid))
              {
                string displayVersion = GetVisualizationLibDisplayVersionByLibGuidInternal(controllerTarget, this.GetTypeInfo(typeGuid, plc).LibGuid, librarySettingsDocument);
                if (this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plc, typeGuid, versionGuid, displayVersion))
                {
                  List<Guid> versionGuidsToStoreList = new List<Guid>() { derivedVersionGuid };
                  // remove version guids, if this Version is the last entry
                  SetNeededVersionGuidsAndRemoveOthers(plc, derivedTypeGuid, versionGuidsToStoreList, removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore);
                }
              }
              // if the derived version (derivedVersionGuid) is not selected existing for this element (derivedTypeGuid),
              // then remove derived version guid
              if (!selectedTypeGuidVersionGuidsListDict[derivedTypeGuid].Contains(derivedVersionGuid))
              {
                // special case for discontinued version guids (test if this is the case and if discontinued version was selected of this derivedVersionGuid)
                if (LcsResourceManager.DiscontinuedTypes.Contains(typeGuid))
                {
                  // first: are there any other element dependency version guids?
                  // second: if yes, is there any discontinued version selected?
                  // third: if yes then test if there is only one selected version
                  string displayVersion = GetLibVersionInternal(typeGuid, controllerTarget, librarySettingsDocument);
                  if (displayVersion != null)
                  {
                    string storedDisVersGuid = GetVisualizationElementVersionGuidByTypeGuidInternal(controllerTarget, typeGuid, displayVersion, librarySettingsDocument, elementSettingsDocument);
                    if (storedDisVersGuid != null && versionGuid == new Guid(storedDisVersGuid))
                    {
                      foreach (Guid jstVersionGuid in GetTypeInfo(typeGuid, plc).VersionGuidDisplayVersionHt.Keys)
                      {
                        if (selectedTypeGuidVersionGuidsListDict[typeGuid].Count == 1)
                        {
                          break;
                        }
                        if (jstVersionGuid != versionGuid && selectedTypeGuidVersionGuidsListDict[typeGuid].Contains(jstVersionGuid))
                        {
                          bool elementCheckResult = SelectElementsForStorage(plc, typeGuid, jstVersionGuid, checkedVersionGuidsList, removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore, controllerTarget, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, allSectectedVersionGuidsList, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, iMddService);
                          if (!elementCheckResult)
                          {
                            // not conflicting
                            availableElements = false; // at least one conflicting element => remove version
                          }
                        }
                      }
                    }
                  }
                }
                RemoveNotNeededVersionGuid(plc, typeGuid, versionGuid, removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore);
              }
            }
          }
          // check if derived elements are available; if not then set availableElement = false
          foreach (Guid derivedVersionGuid in VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt.Keys)
          {
            Guid derivedTypeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid].DerivedFromVersionTypeGuidHt[derivedVersionGuid];
            LcsResourceManager.TypeInfoContainer tic;
            if (!checkedVersionGuidsList.Contains(derivedVersionGuid) && this.TryGetTypeInfo(plc, derivedTypeGuid, out tic) && tic.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
            {
              // if the derived version guid is needed, then do the same checks for other elements, which are dependant to the derived element
              bool elementCheckResult = SelectElementsForStorage(plc, derivedTypeGuid, derivedVersionGuid, checkedVersionGuidsList, removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore, controllerTarget, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, allSectectedVersionGuidsList, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, iMddService);
              if (!elementCheckResult)
              {
                // not conflicting
                availableElements = false; // at least one conflicting element => remove version
              }
            }
          }
        }
        // and vice versa a hard wired elements shall be checked and version shall be removed, if conflicting
        if (versionGuidDerivesToVersionTypeGuidHt.TryGetValue(versionGuid, out IDictionary<Guid, Guid> dependantVersionGuidHt))
        {
          // check HARD WIRED
          bool hardWiredDependantsAvailable = true;
          // Any hard-wired dependant that is still selected keeps this version alive. With
          // freezeVersion set, dependants filtered out by the target's attributes are ignored
          // here.
          for (int ix = 0; ix < dependantVersionGuidHt.Count; ix++)
          {
            Guid jstVersionGuid = dependantVersionGuidHt.ElementAt(ix).Key;
            Guid jstTypeGuid = dependantVersionGuidHt[jstVersionGuid];
            // only handle needed HardWired Elements;
            if (!freezeVersion || (this.LCSResourceManager.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(jstVersionGuid, out IDictionary<string, InternalElementPLCSpezifica> plcSpecificaHt) && 
                                   plcSpecificaHt.TryGetValue(plc, out InternalElementPLCSpezifica plcSpezifica) &&
                                   BlockLogic.LibraryContentService.CheckMddAttributes(plcSpezifica, iMddService) != LCSFilterResults.RemoveElemFromTree))
            {
              if (selectedTypeGuidVersionGuidsListDict[jstTypeGuid].Contains(jstVersionGuid))
              {
                hardWiredDependantsAvailable = false;
                break;
              }
            }
          }
          // No hard-wired dependant needs this version. It survives only if it is the version
          // shown for the current library version, or the version recorded in the library element
          // storage. Otherwise it is removed.
          if (hardWiredDependantsAvailable)
          {
            // remove version guids, if test is ok
            // element version belongs to library version i.e. this version belongs to a library instance V1.1 or V1.133...
            bool elementCheckResult = true;
            String vi = GetLibVersionInternal(typeGuid, controllerTarget, librarySettingsDocument);
            if (vi != null)
            {
              // the element is contained in the act library
              String sve = GetVisualizationElementVersionGuidByTypeGuidInternal(controllerTarget, typeGuid, vi, librarySettingsDocument, elementSettingsDocument);
              if (sve != null && versionGuid == new Guid(sve))
              {
                // the version guids are always derived from a fird library version => select derived element as needed, if hard wired elements are available
                elementCheckResult = false;
              }
            }
            if (elementCheckResult)
            {
              // is element needed?
              String sve = GetStoredLibraryElementVersionInternal(controllerTarget, typeGuid, libraryElementSettingsDocument);
              if (sve != null && versionGuid == new Guid(sve))
              {
                // because of hardwired dependant, it has to be selected
                elementCheckResult = false;
              }
            }
            if (elementCheckResult)
            {
              // no library found or element is not needed => remove version guids
              RemoveNotNeededVersionGuid(plc, typeGuid, versionGuid, removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore);
            }
          }
          // Dependants are walked only after the removal decision above. Their results can then
          // mark this element unavailable without undoing that decision.
          for (int ix = 0; ix < dependantVersionGuidHt.Count; ix++)
          {
            Guid jstVersionGuid = dependantVersionGuidHt.ElementAt(ix).Key;
            Guid jstTypeGuid = dependantVersionGuidHt[jstVersionGuid];
            // only handle needed HardWired Elements;
            if (!freezeVersion || (this.LCSResourceManager.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(jstVersionGuid, out IDictionary<string, InternalElementPLCSpezifica> plcSpecificaHt) &&
                                   plcSpecificaHt.TryGetValue(plc, out InternalElementPLCSpezifica plcSpezifica) &&
                                   BlockLogic.LibraryContentService.CheckMddAttributes(plcSpezifica, iMddService) != LCSFilterResults.RemoveElemFromTree))
            {
              if (!checkedVersionGuidsList.Contains(jstVersionGuid))
              {
                bool elementCheckResult = SelectElementsForStorage(plc, jstTypeGuid, jstVersionGuid, checkedVersionGuidsList, removedVersionGuidsList, selectedTypeGuidVersionGuidsListDict, versionGuidsToStore, controllerTarget, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, allSectectedVersionGuidsList, versionGuidDerivesToVersionTypeGuidHt, freezeVersion, iMddService);
                if (!elementCheckResult)
                {
                  availableElements = false;
                }
              }
            }
          }
        }
      }
      // A type that still holds more than one candidate version is unresolved. The element is then
      // reported as unavailable, so callers treat it as conflicting, even when every derived and
      // hard-wired check above passed.
      if (selectedTypeGuidVersionGuidsListDict[typeGuid].Count > 1)
      {
        availableElements = false; // at least one conflicting element => remove version
      }
      if (availableElements)
      {
        allSectectedVersionGuidsList.Add(versionGuid);
      }
      return availableElements;
    }
    /// <summary>
    /// Internal version of StoreElementVersionGuidForTypeGuid
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="versionGuid">versionGuid string</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <returns>true, if stored version can be fulfilled with the actual library versions; false, otherwise</returns>
    private bool StoreElementVersionGuidAndDisplayVersionForTypeGuid(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, bool immediateFlush, bool undertakeVersion, bool freezeVersion)
    {
      ProgramInformationDataBL programInformationData;

      // Get all taskcardset tings document that might get manipulated
      XmlDocument elementSettingsDocument = this.GetElementTaskCardSettings(controllerTarget, out programInformationData);

      // Get a copy of the current library settings document that shall display to user
      XmlDocument librarySettingsDocument = GetLibraryTaskCardSettings(controllerTarget, out programInformationData);

      // Get a library element settings document that might get manipulated
      XmlDocument libraryElementSettingsDocument = GetLibraryElementVersionStorage(controllerTarget, out programInformationData);

      bool libraryChanged = false;
      bool libraryElementChanged = false;
      bool elementChanged = false;

      // A single requested pair goes through the same multi-pair path as a library-triggered
      // restore.
      PEDictionary<Guid, Guid> typeGuidVersionGuidsToStore = new PEDictionary<Guid, Guid>() { { typeGuid, versionGuid } };
      bool otherLibVersionAvailable = StoreElementVersionGuidAndDisplayVersionForTypeGuidInternal(controllerTarget, typeGuidVersionGuidsToStore, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion);

      if (libraryChanged)
      {
        StoreTaskCardSettings(controllerTarget, librarySettingsDocument, programInformationData, InternalStorageKind.Library);
      }

      if (libraryElementChanged)
      {
        StoreTaskCardSettings(controllerTarget, libraryElementSettingsDocument, programInformationData, InternalStorageKind.ExternalElement);
      }

      if (elementChanged)
      {
        StoreTaskCardSettings(controllerTarget, elementSettingsDocument, programInformationData, InternalStorageKind.Element);
      }

      // A store made while a compile is running is flushed immediately, even without
      // immediateFlush. The public entry points reject such calls, but the flag variant does not
      // check.
      if (programInformationData != null && (immediateFlush || CompileIsRunning(controllerTarget)))
      {
        programInformationData.Flush(programInformationData.CoreObject, false);
      }
      return otherLibVersionAvailable;
    }
    /// <summary>
    /// Store element version for a certain type and display version
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="displayVersion">display version string like V1.0 or V2.2</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    public void StoreElementDisplayVersionForTypeGuid(ICoreObject controllerTarget, Guid typeGuid, string displayVersion, bool immediateFlush)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      Guid versionGuid;
      if (!this.TryGetTypeInfo(plcFamily, typeGuid, out tic))
      {
        throw new BlockLogicException("TypeGuid: " + typeGuid + " is unknown by LibraryVersionService for PLC " + plcFamily + "!");
      }
      if (!tic.DisplayVersionVersionGuidHt.TryGetValue(displayVersion, out versionGuid))
      {
        throw new BlockLogicException("DisplayVersion: " + displayVersion + " is not valid for TypeGuid: " + typeGuid + " for PLC " + plcFamily + "!");
      }
      // Selecting by display version stores the exact version, with neither undertake nor freeze
      // applied.
      this.StoreElementVersionGuidAndDisplayVersionForTypeGuid(controllerTarget, typeGuid, versionGuid, immediateFlush, false, false);
    }
    /// <summary>
    /// Store element version for a certain type and version guid.
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="versionGuid">versionGuid string</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    /// <returns>true, if stored version can be fulfilled with the actual library versions; false, otherwise</returns>
    public bool StoreElementVersionGuidForTypeGuid(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, bool immediateFlush)
    {
      // Versions may not change during a compile. They must come from a user action, so the store
      // is refused up front.
      if (CompileIsRunning(controllerTarget))
      {
        throw new BlockLogicException("Version change during compile is not allowed! A version change shall happen at the moment of customer action.");
      }
      return StoreElementVersionGuidForTypeGuid(controllerTarget, typeGuid, versionGuid, immediateFlush, false, false);
    }
    /// <summary>
    /// Store element version for another element with a certain versionGuid for a certain type, if it is undertaken otherwise it is only needed
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="versionGuid">versionGuid string</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    /// <returns>true, if stored version can be fulfilled with the actual library versions; false, otherwise</returns>
    public bool StoreElementVersionGuidForTypeGuidOnlyNeeded(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, bool immediateFlush)
    {
      if (CompileIsRunning(controllerTarget))
      {
        throw new BlockLogicException("Version change during compile is not allowed! A version change shall happen at the moment of customer action.");
      }
      // This overload undertakes the library version, which may change the stored library version
      // to one that contains the element.
      return StoreElementVersionGuidForTypeGuid(controllerTarget, typeGuid, versionGuid, immediateFlush, true, false);
    }
    /// <summary>
    /// Store element version for another element with a certain versionGuid for a certain type, if it is undertaken otherwise it is only needed
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="typeGuid">typeGuid string</param>
    /// <param name="versionGuid">versionGuid string</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <returns>true, if stored version can be fulfilled with the actual library versions; false, otherwise</returns>
    public bool StoreElementVersionGuidForTypeGuid(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, bool immediateFlush, bool undertakeVersion, bool freezeVersion)
    {
      string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);
      LcsResourceManager.TypeInfoContainer tic;
      if(!this.TryGetTypeInfo(plcFamily, typeGuid, out tic))
      {
        throw new BlockLogicException("TypeGuid: " + typeGuid + " is unknown by LibraryVersionService for PLC " + plcFamily + "!");
      }
      if (!tic.VersionGuidDisplayVersionHt.ContainsKey(versionGuid))
      {
        throw new BlockLogicException("VersionGuid: " + versionGuid + " is not valid for TypeGuid: " + typeGuid + " for PLC " + plcFamily + "!");
      }
      return this.StoreElementVersionGuidAndDisplayVersionForTypeGuid(controllerTarget, typeGuid, versionGuid, immediateFlush, undertakeVersion, freezeVersion);
    }

    /// <summary>
    /// Checks if dependant elements can be replaced by existing elements of an element version,
    /// which shall be stored.
    /// </summary>
    /// <returns>empty string, if no other versionGuid is tried; otherwise versionGuids as string, which are tried</returns>
    public string CheckDependantElementsForNewElementVersions()
    {
      return this.LCSResourceManager.CheckDependantElementsForNewElementVersions();
    }
    /// <summary>
    /// Check if library version is a detected library version that shall be used and store it.
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">typeGuid string</param>
    /// <param name="storageUpdateAllowed">flag if writeing of library version shall be done</param>
    /// <param name="librarySettingsDocument">librarySettings from the object System</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettings from the object System</param>
    /// <param name="elementSettingsDocument">elementSettings from the object System</param>
    /// <param name="libraryChanged">flag is set to true if element node has changed</param>
    /// <param name="libraryElementChanged">flag is set to true if library element node has changed</param>
    /// <param name="elementChanged">flag is set to true if element node has changed</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <param name="switchMinor"> Flag to decide whether minor version switching is enabled or not</param>
    /// <returns>library version</returns>
    private string GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(ICoreObject controllerTarget, Guid libGuid, bool storageUpdateAllowed, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, ref bool libraryChanged, ref bool libraryElementChanged, ref bool elementChanged, bool undertakeVersion, bool freezeVersion, out bool switchMinor)
    {
      string actualDisplayVersion = null;
      string libGuidString = libGuid.ToString().ToUpperInvariant();
      switchMinor = false;

      XmlElement storedLibraryNode =
          (XmlElement)librarySettingsDocument.SelectSingleNode(
              "//LibraryVersions/Library[@LibGuid='" + libGuidString + "']");
      if (storedLibraryNode != null)
      {
        actualDisplayVersion = storedLibraryNode.GetAttribute("DisplayVersion");
        string tempString = storedLibraryNode.GetAttribute("SwitchMinor");
        if (!string.IsNullOrEmpty(tempString))
        {
          switchMinor = bool.Parse(tempString);
        }
        string[] splitDisplayVersion = actualDisplayVersion.Split('.');
        // The display version must look like "V<major>.<minor>". Remove(0, 1) drops the leading V,
        // so "V2.3" gives major 2 and minor 3.
        int actualMajorVersion = int.Parse(splitDisplayVersion[0].Remove(0, 1));
        int actualMinorVersion = int.Parse(splitDisplayVersion[1]);
        IDictionary<Guid, IDictionary<int, List<int>>> MajorVersionMinorVersionHt = LibGuidHtMajorVersionMinorVersionHt;
        IDictionary<int, List<int>> minorVersionHt;
        List<int> minorVersionList;
        if (MajorVersionMinorVersionHt.TryGetValue(libGuid, out minorVersionHt) && minorVersionHt.TryGetValue(actualMajorVersion, out minorVersionList))
        {
          // The stored SwitchMinor flag is brought in line with the resource manager's. The
          // version is re-stored only when updates are allowed and the stored minor still exists.
          if (switchMinor != this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid])
          {
            switchMinor = this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid];
            if (storageUpdateAllowed && minorVersionList.Contains(actualMinorVersion))
            {
              // store actMajor and actMinor, but maintain the switchMinor flag
              this.StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, actualDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, switchMinor);
            }
          }
          // With SwitchMinor every minor is kept as stored. Otherwise a stored minor lower than
          // the first listed minor is raised to that minor. Example: a stored V2.1 with minors [3,
          // 1] becomes V2.3, and when updates are allowed, the raised version is written back.
          if (this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid] ||
            (actualMinorVersion >= minorVersionList.ElementAt(0)))
          {
            // highest version is present => no problem
            return actualDisplayVersion;
          }
          // define lower version as actual version, because lower version was undertaked by user
          actualDisplayVersion = LcsResourceManager.MajorMinorVersionToDisplayVersion(actualMajorVersion, minorVersionList.ElementAt(0));
          if (storageUpdateAllowed)
          {
            // undertake lower version
            this.StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, actualDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, switchMinor);
            // test if something has failed
            if (!libraryChanged)
            {
              // The raise must have been stored. If StoreLibDisplayVersionForLibGuidInternal
              // leaves libraryChanged false, the library document was not changed, and this is
              // reported as an error.
              throw new BlockLogicException("Library Version Storage failed!");
            }
          }
        }
        else
        {
          if (this.LCSResourceManager.LibGuidSwitchMinorHt.ContainsKey(libGuid))
          {
            switchMinor = this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid];
          }
          return actualDisplayVersion;
        }
      }
      else
      {
        if (this.LCSResourceManager.LibGuidSwitchMinorHt.ContainsKey(libGuid))
        {
          switchMinor = this.LCSResourceManager.LibGuidSwitchMinorHt[libGuid];
        }
      }
      return actualDisplayVersion;
    }

    /// <summary>
    /// Check if library version is a detected library version that shall be used and store it.
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <param name="undertakeVersion">set to true if library version shall be derived by user settings, otherwise by determined library version</param>
    /// <param name="freezeVersion">false if version storage shall be determined and stored</param>
    /// <param name="librarySettingsDocument">librarySettingsDocument - may be changed</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettingsDocument - may be changed</param>
    /// <param name="elementSettingsDocument">elementSettingsDocument - may be changed</param>
    /// <param name="libraryChanged">true if library version has been stored</param>
    /// <param name="libraryElementChanged">true if library element version has been changed</param>
    /// <param name="elementChanged">true if element version has changed</param>
    /// <returns>library version</returns>
    internal string StoreLibDisplayVersionForLibGuidIfNothingIsStoredYetInternal(ICoreObject controllerTarget, Guid libGuid, bool undertakeVersion, bool freezeVersion, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, ref bool libraryChanged, ref bool libraryElementChanged, ref bool elementChanged)
    {
      bool switchMinor;
      string actualDisplayVersion = GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(controllerTarget, libGuid, true, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, out switchMinor);
      if (actualDisplayVersion == null)
      {
        actualDisplayVersion = GetLatestLibVersionForLibGuidOnTarget(controllerTarget, libGuid);
        StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, actualDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, undertakeVersion, freezeVersion, switchMinor);
      }
      return actualDisplayVersion;
    }
    /// <summary>
    /// Get newest library version of library.
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <returns>latest version accordimg to setting singeHostLibVersion flag</returns>
    private string GetLatestLibVersionForLibGuidOnTarget(ICoreObject controllerTarget, Guid libGuid)
    {
      string versionsAvailableOnTarget = null;
      string latestDisplayVersion = this.GetLatestLibDisplayVersionByLibGuid(controllerTarget, libGuid);
      if (!string.IsNullOrEmpty(latestDisplayVersion))
      {
        // available on target
        versionsAvailableOnTarget = GetLatestLibVersionFilteredByPlcFamilyAndLibGuid(controllerTarget, libGuid);
        // only the target elements, which are available for the current plcFamily
        if (versionsAvailableOnTarget == null || LcsResourceManager.CompareDisplayVersions(versionsAvailableOnTarget, latestDisplayVersion) > 0)
        {
          // take latest lib version, if nothing is available on target, or if latest lib version is newer than lib version of target
          versionsAvailableOnTarget = latestDisplayVersion;
        }
      }
      return versionsAvailableOnTarget;
    }

    private Dictionary<string, IDictionary<Guid, string>> m_LatestVersionForLibOnTarget = new Dictionary<string, IDictionary<Guid, string>>();

    /// <summary>
    /// Get the latest library version which is installed on a specific controller target.
    /// </summary>
    /// <param name="controllerTarget">The controller target for which plc family to check.</param>
    /// <param name="libGuid">The library id.</param>
    /// <returns>The latet available library version on the controller target.</returns>
    private string GetLatestLibVersionFilteredByPlcFamilyAndLibGuid(ICoreObject controllerTarget, Guid libGuid)
    {
      if (m_LatestVersionForLibOnTarget == null)
        m_LatestVersionForLibOnTarget = new Dictionary<string, IDictionary<Guid, string>>();

      // Get PLC name for current controller target, will be used as dictionary key
      string plcName = GetConfigBaseTypeName(controllerTarget);
      if (plcName == null)
      {
        return null;
      }

      // Create entry if it doesn't exists
      if (!m_LatestVersionForLibOnTarget.ContainsKey(plcName))
      {
        // The latest version per library is cached by PLC type name. It is built once from the
        // library tree and cleared only by ResetVersionsOnControllerTarget.
        IGuiNode[] guiTree = this.LibraryContentService.GetBasicTree(LibVisibileElmentFilter, controllerTarget);
        m_LatestVersionForLibOnTarget.Add(plcName, new Dictionary<Guid, string>());
        // Write versions in cache for later fetch
        m_LatestVersionForLibOnTarget[plcName] = SetLibVersions(guiTree);
      }

      // Return the found value
      return m_LatestVersionForLibOnTarget[plcName].TryGetValue(libGuid);
    }

    /// <summary>
    /// Gets the target PLC name.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <returns>The PLC name.</returns>
    [Pure, SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Reviewed")]
    private static string GetConfigBaseTypeName(ICoreObject controllerTarget)
    {
      var configResult = controllerTarget.TryGetAttributeSet<IConfigBaseData>();
      return configResult != null ? configResult.ConfigObjectTypeName : null;
    }

    /// <summary>
    /// Set the highest library version for all libGuids for a specific node.
    /// </summary>
    /// <param name="nodes">The nodes.</param>
    /// <returns>The highest lib versions.</returns>
    private IDictionary<Guid, string> SetLibVersions(IGuiNode[] nodes)
    {
      Dictionary<Guid, string> highestVersion = new Dictionary<Guid, string>();
      Dictionary<Guid, SortedSet<string>> tempLibVersions = new Dictionary<Guid, SortedSet<string>>();
      SetLibVersions(nodes, tempLibVersions);

      foreach (var kvp in tempLibVersions)
      {
        if (kvp.Value.Count != 0)
        {
          // SortedSet uses LibVersionComparer, so Max follows version order and not string order.
          highestVersion.Add(kvp.Key, kvp.Value.Max);
        }
      }

      return highestVersion;
    }

    /// <summary>
    /// Set library versions dictionary for all nodes.
    /// </summary>
    /// <param name="nodes">The nodes.</param>
    /// <param name="tempLibVersions">The temp lib versions.</param>
    private void SetLibVersions(IGuiNode[] nodes, IDictionary<Guid, SortedSet<string>> tempLibVersions)
    {
      foreach (IGuiNode node in nodes)
      {
        IGuiElementNode elemNode = node as IGuiElementNode;
        if (elemNode != null)
        {
          if (LCSResourceManager.LibGuidHtMajorVersionMinorVersionHt.ContainsKey(elemNode.LibGUID))
          {
            if (!tempLibVersions.ContainsKey(elemNode.LibGUID))
            {
              tempLibVersions.Add(elemNode.LibGUID, new SortedSet<string>(new LibVersionComparer()));
            }
            tempLibVersions[elemNode.LibGUID].AddRange(elemNode.LibraryVersions);
          }
        }
        else
        {
          IGuiStructureNode structNode = node as IGuiStructureNode;
          if (structNode != null)
          {
            SetLibVersions(structNode.Children, tempLibVersions);
          }
        }
      }
    }

    /// <summary>
    /// Library content service filter method, to filter out all Elements that are not LCS blocks or LCS types.
    /// </summary>
    private LCSFilterResults LibVisibileElmentFilter(IFilterElement element)
    {
      // Only element nodes that are neither "Add New DB" nor "Not Visible In A Tree" count.
      // Everything else is removed together with its children.
      if (element.TreeType != "Add New DB" && element.TreeType != "Not Visible In A Tree" && element is IGuiElementNode)
      {
        return LCSFilterResults.AddElemToTree;
      }
      return LCSFilterResults.RemoveElemAndChildFromTree;
    }

    /// <summary>
    /// Store library version for libGuid
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <param name="undertakeVersion">set to true if library version shall be derived by user settings, otherwise by determined library version</param>
    /// <param name="freezeVersion">false if version storage shall be determined and stored</param>
    /// <returns>library version</returns>
    public string StoreLibDisplayVersionForLibGuidIfNothingIsStoredYet(ICoreObject controllerTarget, Guid libGuid, bool undertakeVersion, bool freezeVersion)
    {
      ProgramInformationDataBL programInformationData;

      // Get a library settings document that might get manipulated
      XmlDocument librarySettingsDocument = GetLibraryTaskCardSettings(controllerTarget, out programInformationData);

      // Get a library element setting document that might get manipulated
      XmlDocument libraryElementSettingsDocument = GetLibraryElementVersionStorage(controllerTarget, out programInformationData);

      // Get an element setting document that might get manipulated
      XmlDocument elementSettingsDocument = GetElementTaskCardSettings(controllerTarget, out programInformationData);

      bool libraryChanged = false;
      bool libraryElementChanged = false;
      bool elementChanged = false;

      string actualDisplayVersion = this.StoreLibDisplayVersionForLibGuidIfNothingIsStoredYetInternal(
        controllerTarget, libGuid, undertakeVersion, freezeVersion, librarySettingsDocument,
        libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged,
        ref elementChanged);

      if (libraryChanged)
      {
        this.StoreTaskCardSettings(controllerTarget, librarySettingsDocument, programInformationData,
                                   InternalStorageKind.Library);
      }
      if (libraryElementChanged)
      {
        StoreTaskCardSettings(controllerTarget, libraryElementSettingsDocument, programInformationData,
                              InternalStorageKind.ExternalElement);
      }
      if (elementChanged)
      {
        StoreTaskCardSettings(controllerTarget, elementSettingsDocument, programInformationData,
                              InternalStorageKind.Element);
      }

      return actualDisplayVersion;
    }

    /// <summary>
    /// Returns whether a version storage on the controller target is allowed or not.
    /// A version storage is not allowed for OBs for instance.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    public bool VersionStorageIsAllowed(ICoreObject controllerTarget)
    {
      // Every document getter goes through this check. Without program information they return
      // fresh, unpersisted documents.
      return m_ProgramInformationDataFactory.ProgramInformationDataIsAvailable(controllerTarget);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Reviewed")]
    public string[] GetApplicableLibraryVersions(Guid libGuid, ICoreObject controllerTarget)
    {
      int maxMajor = int.MaxValue;
      int maxMinor = int.MaxValue;

      // A null controllerTarget skips all target filtering. GetInstalledLibraryVersions relies on
      // this.
      IMDDService metaData = controllerTarget == null ? null : ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget))?.MDD;
      var targetCompileService = metaData?.CompileAttributes as IMDDPlusServiceCompile;

      if (targetCompileService != null)
      {
        long targetLangLevel = targetCompileService.LanguageLevel;

        IDictionary<string, IDictionary<long, LcsResourceManager.LibMajorMinorVersion>> plcHtLanguageLevelLatestVersionHt;
        if (this.LCSResourceManager.LibGuidPlcHtLanguageLevelLatestDisplayVersionHt.TryGetValue(libGuid, out plcHtLanguageLevelLatestVersionHt))
        {
            string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);

            IDictionary<long, LcsResourceManager.LibMajorMinorVersion> plcLangLevelLatestMajorMinorVersionHt;
            LcsResourceManager.LibMajorMinorVersion latestMajorMinorVersion;
            if (plcHtLanguageLevelLatestVersionHt.TryGetValue(plcFamily, out plcLangLevelLatestMajorMinorVersionHt) && plcLangLevelLatestMajorMinorVersionHt.TryGetValue(targetLangLevel, out latestMajorMinorVersion))
            {
                maxMajor = latestMajorMinorVersion.Major;
                maxMinor = latestMajorMinorVersion.Minor;    
            }
        }
      }

      List<string> versions = new List<string>();

      var majorMinorVersionsTable = LibGuidHtMajorVersionMinorVersionHt;

      IDictionary<int, List<int>> majorMinorDict;
      if (majorMinorVersionsTable.TryGetValue(libGuid, out majorMinorDict))
      {
        foreach (int major in majorMinorDict.Keys)
        {
          foreach (int minor in majorMinorDict[major])
          {
            // With no language-level limit, maxMajor stays at int.MaxValue and every installed
            // version is returned. Otherwise the versions are cut at the latest major and minor
            // for the level.
            if (Int32.MaxValue == maxMajor || major < maxMajor ||
                major == maxMajor && minor <= maxMinor)
            {
              versions.Add(LcsResourceManager.MajorMinorVersionToDisplayVersion(major, minor));
            }
          }
        }
      }

      return versions.ToArray();
    }

    /// <summary>
    /// Gets the installed library versions for a library, independent from a current target selection.
    /// </summary>
    /// <param name="libGuid">The library GUID for which the library versions shall be found.</param>
    /// <returns>An array of well-formatted library display versions.</returns>
    public string[] GetInstalledLibraryVersions(Guid libGuid)
    {
        return this.GetApplicableLibraryVersions(libGuid, null);
    }

    /// <summary>
    /// Gets the stored lib display version by lib GUID.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <param name="libGuid">The library GUID.</param>
    /// <returns>The stored library display version for the LibGuid</returns>
    public string GetStoredLibDisplayVersionByLibGuid(ICoreObject controllerTarget, Guid libGuid)
    {
      return GetStoredLibDisplayVersionByLibGuidInternal(controllerTarget, libGuid, null);
    }

    /// <summary>
    /// Gets the stored lib display version by lib GUID.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <param name="libGuid">The library GUID.</param>
    /// <param name="librarySettingsDocument">A library settings document, which shall be used for passive lookups. If null then the 'current' library settins document is used.</param>
    /// <returns>The stored library display version for the LibGuid</returns>
    private string GetStoredLibDisplayVersionByLibGuidInternal(ICoreObject controllerTarget, Guid libGuid, XmlDocument librarySettingsDocument)
    {
      if (librarySettingsDocument == null)
      {
        // Get a library settings document that might get manipulated
        ProgramInformationDataBL programInformationData;
        librarySettingsDocument = this.GetLibraryTaskCardSettings(controllerTarget, out programInformationData);
      }

      bool libraryChanged = false;
      bool libraryElementChanged = false;
      bool elementChanged = false;

      // Definition and initialization of XML documents. The documents will not be stored, because storeUpdateAllowed
      // is already set to false for GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed. Hence the dummy initialization
      // is OK.
      XmlDocument libraryElementSettingsDocument = new XmlDocument();
      XmlDocument elementSettingsDocument = new XmlDocument();

      bool unusedSwitchMinor;
      string actualLibDisplayVersion = GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed(controllerTarget, libGuid, false, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref libraryChanged, ref libraryElementChanged, ref elementChanged, false, false, out unusedSwitchMinor);
      if (libraryChanged || libraryElementChanged || elementChanged)
      {
        throw new BlockLogicException("No storage update allowed for GetStoredLibDisplayVersionByLibGuidAndUpdateIfAllowed, but libraryChanged '" + libraryChanged + "' or libraryElementChanged '" + libraryElementChanged + "' or elementChanged '" + elementChanged + "' happend!");
      }
      return actualLibDisplayVersion;
    }
    /// <summary>
    /// Get lib DisplayVersion for libGuid from taskCardLibrarySettings
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <param name="librarySettingsDocument">A library settings document, which shall be used for passive lookups. If null then the 'current' library settings document is used.</param>
    /// <returns>null if no element is found in certain library version; version number otherwise</returns>
    private string GetVisualizationLibDisplayVersionByLibGuidInternal(ICoreObject controllerTarget, Guid libGuid, XmlDocument librarySettingsDocument)
    {
      // An unstored library shows the latest version available on the target. This is a display
      // value and is not written.
      string actualDisplayVersion = this.GetStoredLibDisplayVersionByLibGuidInternal(controllerTarget, libGuid, librarySettingsDocument);
      if (actualDisplayVersion == null)                       // not stored
      {
        actualDisplayVersion = GetLatestLibVersionForLibGuidOnTarget(controllerTarget, libGuid);
      }
      return actualDisplayVersion;
    }

    /// <summary>
    /// Get lib version for visualization for libGuid from taskCardLibrarySettings
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <returns>if element is not found in last valid library version</returns>
    public string GetVisualizationLibDisplayVersionByLibGuid(ICoreObject controllerTarget, Guid libGuid)
    {
      return GetVisualizationLibDisplayVersionByLibGuidInternal(controllerTarget, libGuid, null);
    }

    /// <summary>
    /// Get LibElementVersion XPath expression string
    /// </summary>
    /// <param name="major">major as string</param>
    /// <param name="minor">minor as string</param>
    /// <param name="switchMinor">switch minor status: true/false?</param>
    /// <returns>XPath expression string</returns>
    public static string GetLibElementVersionString(string major, string minor, bool switchMinor)
    {
      // Example: major "V2", minor "3", with switchMinor gives LibElementVersion[@LibMajor='V2'
      // and @LibMinor='3']. Without it the minor is not part of the path.
      string xPathExpr = "LibElementVersion[@LibMajor='" + major + "'";
      if (switchMinor)
      {
        xPathExpr = xPathExpr + " and @LibMinor='" + minor + "'";
      }
      xPathExpr += "]";
      return xPathExpr;
    }

    /// <summary>
    /// Store or update LibElement versions for element (versionGuid) by "undertakeVersion" or "freezeVersion"
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <param name="libDisplayVersion">libDisplayVersion</param>
    /// <param name="librarySettingsDocument">librarySettings from the object System</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettings from the object System</param>
    /// <param name="elementSettingsDocument">elementSettings from the object System</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <returns>true, if at least one element has been re-stored</returns>
    private bool StoreElementsDependedToLib(ICoreObject controllerTarget, string libGuid, string libDisplayVersion, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, bool undertakeVersion, bool freezeVersion)
    {
      bool changedElements = false;
      XmlNodeList elementListNode = elementSettingsDocument.SelectNodes("//ElementVersions/LibElement[@LibGuid='" + libGuid + "']");
      if (elementListNode != null)
      {
        string[] splitVersion = libDisplayVersion.Split('.');
        PEDictionary<Guid, Guid> typeGuidVersionGuidsToStore = new PEDictionary<Guid, Guid>();
        foreach (XmlElement actualTypeNode in elementListNode)
        {
          string elementType = actualTypeNode.GetAttribute("TypeGuid");
          Guid jstTypeGuid = new Guid(elementType);
          string xPathExpr = GetLibElementVersionString(splitVersion[0], splitVersion[1], this.LCSResourceManager.LibGuidSwitchMinorHt[new Guid(libGuid)]);
          XmlElement actualLibraryVersionNode = (XmlElement)actualTypeNode.SelectSingleNode(xPathExpr);
          // The element has no entry for this library major, or for major and minor when
          // SwitchMinor is set. It then falls back to the library element storage, and if needed
          // to the newest element version available in the library version.
          if (actualLibraryVersionNode == null)
          {
            XmlElement storedElementNode = (XmlElement)libraryElementSettingsDocument.SelectSingleNode("//LibraryElements/Element[@TypeGuid='" + elementType + "']");
            string plcFamily = this.LCSResourceManager.SysLibResourceManagerInternal.GetLibraryPLCFamily(controllerTarget);

            // storedElementNode is read without a null test. Every LibElement in the element
            // settings is expected to have a matching Element in the library element storage.
            if (!this.LCSResourceManager.CheckIfElementIsAvailableInLibVersion(plcFamily, jstTypeGuid, new Guid(storedElementNode.GetAttribute("VersionGuid")), libDisplayVersion))
            {
              // use highest library version
              string actualDisplayVersionString = GetLatestElementDisplayVersionByTypeGuid(plcFamily, jstTypeGuid, libDisplayVersion, true);
              if (actualDisplayVersionString != null)
              {
                Guid newVersionGuid = this.GetTypeInfo(jstTypeGuid, plcFamily).DisplayVersionVersionGuidHt[actualDisplayVersionString];
                if (!typeGuidVersionGuidsToStore.ContainsKey(jstTypeGuid))
                {
                    typeGuidVersionGuidsToStore.Add(jstTypeGuid, newVersionGuid);
                }
              }
            }
            else
            {
              // use specified version guid
              if (!typeGuidVersionGuidsToStore.ContainsKey(jstTypeGuid))
              {
                  typeGuidVersionGuidsToStore.Add(jstTypeGuid, new Guid(storedElementNode.GetAttribute("VersionGuid")));
              }
            }
          }
          else
          {
            // use typeGuid with versionGuid
            Guid versionGuid = new Guid(actualLibraryVersionNode.GetAttribute("VersionGuid"));
            // Guids that no longer resolve in the resource manager are skipped, so they are
            // neither stored nor passed on for resolution.
            if ((this.VersionGuidCommonLibInfoInternalElementNodeHt.ContainsKey(versionGuid) && (!typeGuidVersionGuidsToStore.ContainsKey(jstTypeGuid))))
            {
                typeGuidVersionGuidsToStore.Add(jstTypeGuid, versionGuid);
            }
          }
        }
        // use typeGuidVersionGuids
        if (typeGuidVersionGuidsToStore.Count > 0)
        {
          bool changedLibraryElements = false;
          // One local variable receives all three change flags, so the individual flags of the
          // nested store are lost. The caller instead treats any non-empty set as a change to both
          // element documents.
          this.StoreElementVersionGuidAndDisplayVersionForTypeGuidInternal(controllerTarget, typeGuidVersionGuidsToStore, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, ref changedLibraryElements, ref changedLibraryElements, ref changedLibraryElements, undertakeVersion, freezeVersion);
          changedElements = true;
        }
      }
      return changedElements;
    }
    /// <summary>
    /// Create snaping of all stored elements, i.e. an IDictionary object with all typeGuids as keys and their
    /// corresponding versionGuids as values of element version storage in the object system.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <returns>an IDictionary object filled with all typeGuids as keys and their corresponding versionGuids as values</returns>
    private IDictionary<Guid, Guid> GetAllStoredElements(ICoreObject controllerTarget)
    {
      if (controllerTarget == null)
      {
        throw new ArgumentNullException("controllerTarget");
      }
      IDictionary<Guid, Guid> typeGuidAndVersionGuidHt = new PEDictionary<Guid, Guid>();
      ProgramInformationDataBL programInformationData;
      XmlDocument libraryElementSettingsDocument = GetLibraryElementVersionStorage(controllerTarget, out programInformationData);
      foreach (XmlElement libElementsNode in libraryElementSettingsDocument.ChildNodes)
      {
        foreach (XmlElement storedElementNode in libElementsNode.ChildNodes)
        {
          // Add throws on a repeated TypeGuid. StoreLibraryElementVersionNode updates the existing
          // node instead, so each type appears once.
          typeGuidAndVersionGuidHt.Add(new Guid(storedElementNode.GetAttribute("TypeGuid")), new Guid(storedElementNode.GetAttribute("VersionGuid")));
        }
      }
      return typeGuidAndVersionGuidHt;
    }

    /// <summary>
    /// Call all interested DLC that new library version was stored;
    /// ILibraryVersionServiceNotification interface has to be implemented for SingletonGlobal dlc;
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="libGuid">guid of library</param>
    /// <param name="libDisplayVersion">new library version</param>
    /// <param name="prevVersion">old library version</param>
    /// <param name="librarySettingsDocument">library setting document</param>
    private void NotifyLibraryVersionChange(ICoreObject controllerTarget, Guid libGuid, string libDisplayVersion, string prevVersion, XmlDocument librarySettingsDocument)
    {
      // Equal versions, compared case-insensitively, send no notification.
      if (String.Compare(libDisplayVersion, prevVersion, StringComparison.InvariantCultureIgnoreCase) != 0)
      {
        ProgramInformationDataBL programInformationData;
        XmlDocument actualPilcDocument = this.GetLibraryTaskCardSettings(controllerTarget, out programInformationData); 
        // Notification happens only when the changed document is the persisted one. Previews and
        // scratch documents do not reach listeners.
        if (librarySettingsDocument == actualPilcDocument)
        {
          // only inform FE, if act document is located in object system
          DlcLoadFilter dlcFilter = new DlcLoadFilter();
          dlcFilter.InterfaceIds = new List<string>(1) { "Siemens.Welrator.PlcLanguages.BlockLogic.ILibraryVersionServiceNotification"};
          IEnumerable<IDlcMetaInfo> dlcInfos = m_WorkingContext.DlcManager.FindDlcMetaInfos(dlcFilter);
          foreach (IDlcMetaInfo ifo in dlcInfos)
          {
            IDlc dlc = (IDlc)m_WorkingContext.DlcManager.Load(ifo.ServiceId);
            if (dlc != null)
            {
              ILibraryVersionServiceNotification library = dlc as ILibraryVersionServiceNotification;
              if (library != null)
              {
                library.NotifyLibraryVersionChange(controllerTarget, libGuid, libDisplayVersion, prevVersion);
              }
              // DLCs loaded in SingletonNever mode exist only for this call and must be unloaded
              // afterwards. A failed unload is treated as an error.
              if (ifo.Mode == DlcMode.SingletonNever)
              {
                bool unload = m_WorkingContext.DlcManager.Unload(dlc);
                if (!unload)
                {
                  throw new BlockLogicException("SingletonNever DLC could not be unloaded");
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Store lib version in storage. Subscribe LibVersionService for performing low level versioning, i.e. version management for <c>Iecpl</c> lib types.
    /// </summary>
    /// <param name="controllerTarget">target object</param>
    /// <param name="libGuid">libGuid string</param>
    /// <param name="libDisplayVersion">libDisplayVersion</param>
    /// <param name="librarySettingsDocument">librarySettings from the object System</param>
    /// <param name="libraryElementSettingsDocument">libraryElementSettings from the object System</param>
    /// <param name="elementSettingsDocument">elementSettings from the object System</param>
    /// <param name="libraryChanged">flag is set to true if library node has changed</param>
    /// <param name="libraryElementChanged">flag is set to true if library element node has changed</param>
    /// <param name="elementChanged">flag is set to true if element node has changed</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    /// <param name="switchMinor">switch minor status: true/false?</param>
    private void StoreLibDisplayVersionForLibGuidInternal(ICoreObject controllerTarget, Guid libGuid, string libDisplayVersion, XmlDocument librarySettingsDocument, XmlDocument libraryElementSettingsDocument, XmlDocument elementSettingsDocument, ref bool libraryChanged, ref bool libraryElementChanged, ref bool elementChanged, bool undertakeVersion, bool freezeVersion, bool switchMinor)
    {
      if (!string.IsNullOrEmpty(libDisplayVersion))
      {
        string libGuidString = libGuid.ToString().ToUpperInvariant();
        bool doElementUpdate = true;
        XmlElement storedLibraryNode =
            (XmlElement)
            librarySettingsDocument.SelectSingleNode("//LibraryVersions/Library[@LibGuid='" + libGuidString + "']");
        if (storedLibraryNode != null)
        {
          // Listeners are told before the document changes. NotifyLibraryVersionChange itself
          // skips equal versions (compared case-insensitively) and documents other than the
          // persisted one.
          NotifyLibraryVersionChange(controllerTarget, libGuid, libDisplayVersion, storedLibraryNode.GetAttribute("DisplayVersion"), librarySettingsDocument); // notify DLC, which may set LibDepententProperty like MyList.fooMax => inform FE
          // if actVersion > lnVersion then doElementUpdate = true otherwise doElementUpdate = false
          int actMajor, lnMajor, actMinor, lnMinor;
          LcsResourceManager.DisplayVersionToMajorMinorVersions(storedLibraryNode.GetAttribute("DisplayVersion"), out lnMajor, out lnMinor);
          LcsResourceManager.DisplayVersionToMajorMinorVersions(libDisplayVersion, out actMajor, out actMinor);
          // Without SwitchMinor, raising the minor within the same major keeps the stored element
          // versions, so no element update runs. A major change, a lower minor, or SwitchMinor
          // triggers re-storing of the dependent elements.
          if (!switchMinor && lnMajor == actMajor && actMinor >= lnMinor)
          {
            doElementUpdate = false;
          }
          storedLibraryNode.SetAttribute("DisplayVersion", libDisplayVersion);
        }
        else
        {
          // For a library not yet stored, the latest known library version serves as the previous
          // version. Storing the latest version therefore sends no notification.
          NotifyLibraryVersionChange(controllerTarget, libGuid, libDisplayVersion, this.GetLatestLibDisplayVersionByLibGuid(controllerTarget, libGuid), librarySettingsDocument); // notify DLC, which may set LibDepententProperty like MyList.fooMax => inform FE

          // Prepare settings document for adding new library version
          if (this.AreInitialTaskCardSettings(controllerTarget, librarySettingsDocument))
          {
              // Replace the cached document with a fresh document holding the current library taskcard settings 
              this.SetAndGetInitialLibraryTaskCardSettings(controllerTarget);
          }

          // Add new library version
          XmlElement storedLibraryVersionsNode =
              (XmlElement)librarySettingsDocument.SelectSingleNode("//LibraryVersions");
          storedLibraryNode = librarySettingsDocument.CreateElement("Library");
          storedLibraryNode.SetAttribute("LibGuid", libGuidString);
          storedLibraryNode.SetAttribute("DisplayVersion", libDisplayVersion);
          storedLibraryVersionsNode.AppendChild(storedLibraryNode);
          doElementUpdate = true;
        }
        // Only true is written. A false SwitchMinor leaves any existing attribute in place, and
        // the reader treats a missing attribute as false.
        if (switchMinor)
        {
          // add "switchMinor" to taskcard settings
          storedLibraryNode.SetAttribute("SwitchMinor", true.ToString().ToLowerInvariant());
        }

        // libraryChanged is set whenever a version is given, even if it equals the stored one.
        // Callers use it to decide whether the library document is written back.
        libraryChanged = true;
        if (doElementUpdate)
        {
          if (StoreElementsDependedToLib(controllerTarget, libGuidString, libDisplayVersion, librarySettingsDocument, libraryElementSettingsDocument, elementSettingsDocument, undertakeVersion, freezeVersion))
          {
            libraryElementChanged = true;
            elementChanged = true;
          }
        }
      }
    }

    /// <summary>
    /// Store library display version for certain lib guid
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">lib guid string</param>
    /// <param name="libDisplayVersion">the library display version</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    public void StoreLibDisplayVersionForLibGuid(ICoreObject controllerTarget, Guid libGuid, string libDisplayVersion, bool immediateFlush)
    {
      if (CompileIsRunning(controllerTarget))
      {
        throw new BlockLogicException("Version change during compile is not allowed! A version change shall happen at the moment of customer action.");
      }
      this.StoreLibDisplayVersionForLibGuid(controllerTarget, libGuid, libDisplayVersion, immediateFlush, false, false);
    }

    /// <summary>
    /// Store library display version for certain lib guid
    /// </summary>
    /// <param name="controllerTarget">controller target object</param>
    /// <param name="libGuid">lib guid string</param>
    /// <param name="libDisplayVersion">the library display version</param>
    /// <param name="immediateFlush">if false settings are flushed on next independant persistence end operation</param>
    /// <param name="undertakeVersion">if true version guids are derived by user settings, otherwise by determined library settings</param>
    /// <param name="freezeVersion">if true version guids are freezed and not undertaken by "undertakeVersion" flag</param>
    internal void StoreLibDisplayVersionForLibGuid(ICoreObject controllerTarget, Guid libGuid, string libDisplayVersion, bool immediateFlush, bool undertakeVersion, bool freezeVersion)
    {
      if (!string.IsNullOrEmpty(libDisplayVersion))
      {
        ProgramInformationDataBL programInformationData;

        // Get a library settings document that might get manipulated
        XmlDocument librarySettingsDocument = this.GetLibraryTaskCardSettings(controllerTarget, out programInformationData);

        // Get a library element version storage that might get manipulated
        XmlDocument libraryElementSettingsDocument = this.GetLibraryElementVersionStorage(controllerTarget, out programInformationData);

        // Get an element setting document that might get manipulated
        XmlDocument elementSettingsDocument = this.GetElementTaskCardSettings(controllerTarget, out programInformationData);

        bool libraryChanged = false;
        bool libraryElementChanged = false;
        bool elementChanged = false;

        this.StoreLibDisplayVersionForLibGuidInternal(controllerTarget, libGuid, libDisplayVersion, librarySettingsDocument,
                                                      libraryElementSettingsDocument, elementSettingsDocument,
                                                      ref libraryChanged, ref libraryElementChanged, ref elementChanged,
                                                      undertakeVersion, freezeVersion, LCSResourceManager.LibGuidSwitchMinorHt[libGuid]);
        if (libraryChanged)
        {
          StoreTaskCardSettings(controllerTarget, librarySettingsDocument, programInformationData, InternalStorageKind.Library);
        }
        if (libraryElementChanged)
        {
          StoreTaskCardSettings(controllerTarget, libraryElementSettingsDocument, programInformationData, InternalStorageKind.ExternalElement);
        }
        if (elementChanged)
        {
          StoreTaskCardSettings(controllerTarget, elementSettingsDocument, programInformationData, InternalStorageKind.Element);
        }
        if (immediateFlush && programInformationData != null)
        {
          programInformationData.Flush(programInformationData.CoreObject, false);
        }
      }
    }

    internal bool TryGetTypeInfo(string plc, Guid typeGuid, out LcsResourceManager.TypeInfoContainer typeInfoContainer)
    {
      return this.LCSResourceManager.TryGetTypeInfo(plc, typeGuid, out typeInfoContainer);
    }

    internal LcsResourceManager.TypeInfoContainer GetTypeInfo(Guid typeGuid, string plc)
    {
      return this.LCSResourceManager.GetTypeInfo(plc, typeGuid);
    }

    private IDictionary<Guid, IDictionary<int, List<int>>> LibGuidHtMajorVersionMinorVersionHt { get { return LCSResourceManager.LibGuidHtMajorVersionMinorVersionHt; } }

    private IDictionary<Guid, InternalElementNode> VersionGuidCommonLibInfoInternalElementNodeHt { get { return LCSResourceManager.VersionGuidCommonLibInfoInternalElementNodeHt; } }

    /// <summary>
    /// Maps a version to the elements that derive from it, the reverse of
    /// DerivedFromVersionTypeGuidHt. It is used to find dependants.
    /// </summary>
    internal PEDictionary<PlcLibElementVersionId, List<InternalElementNode>> VersionGuidDerivesToVersionTypeGuidHt { get { return LCSResourceManager.VersionGuidDerivesToVersionTypeGuidHt; } }
    /// <summary>
    /// Fired if library and version guid is changed
    /// </summary>
    public event EventHandler<LVSStorageChangedEventArgs> StorageChangedEvent;

    /// <summary>
    /// A reference to the LcsResourceManager.
    /// </summary>
    public LcsResourceManager LCSResourceManager
    {
      get
      {
        if (m_LcsResourceManager == null)
        {
          // The resource manager is loaded lazily and cached. It is retried while the load keeps
          // returning null.
          m_LcsResourceManager = m_WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LCSResourceManager") as LcsResourceManager;
        }

        return m_LcsResourceManager;
      }
    }

    /// <summary>
    /// Determines whether compile is running.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <returns>
    ///   <c>true</c> if [compile is running] [the specified controller target]; otherwise, <c>false</c>.
    /// </returns>
    private bool CompileIsRunning(ICoreObject controllerTarget)
    {
      // During project conversion, compiles run, but version changes must still be possible, so
      // compile is reported as not running.
      if (controllerTarget.Persistence.IsProjectConversionActive)
      {
        // for project conversion a compile run is also needed and the version guid should be undertaken inside RessourceManagerInternal.Service.Library.LibraryConverter.ProjectConversionToPLCFamily
        return false;
      }

      if (m_ICompileCommandExtension == null)
      {
        // The compile service is loaded lazily on first use and then cached, but only if the first
        // load returned an instance.
        m_ICompileCommandExtension = CoreExtensions.DlcLocater(controllerTarget).TryLoadDlc<ICompileCommandExtension>("Siemens.Automation.DomainServices.CompileService.CompileCommands");
      }

      return m_ICompileCommandExtension.CompileIsRunning;
    }

    /// <summary>
    /// Resets the versions on the specified controller target.
    /// </summary>
    /// <param name="controllerTarget">The controller target.</param>
    /// <exception cref="BlockLogicException">Error retrieving ProgramInformationDataBL. ResetControllerTarget impossible!</exception>
    internal void ResetVersionsOnControllerTarget(ICoreObject controllerTarget)
    {
        ProgramInformationDataBL piData = this.GetProgramInformationDataBLIfAllowed(controllerTarget);
        if (piData == null)
        {
            throw new BlockLogicException("Error retrieving ProgramInformationDataBL. ResetControllerTarget impossible!");
        }
        piData.ElementTaskCardSettingsCurrent = InitializeElementTaskCardSettings();
        // Reset writes empty documents and clears both fired tables and the target's cached latest
        // versions. The next read then starts from scratch.
        piData.LibraryTaskCardSettingsCurrent = SetAndGetInitialLibraryTaskCardSettings(controllerTarget);
        piData.LibraryTaskCardSettings = InitializeLibraryElementVersionStorage();
        if (this.m_ControllerTargetFiredLibraryVersions.ContainsKey(controllerTarget))
        {
            this.m_ControllerTargetFiredLibraryVersions.Remove(controllerTarget);
        }
        if (this.m_ControllerTargetFiredElementVersions.ContainsKey(controllerTarget))
        {
            this.m_ControllerTargetFiredElementVersions.Remove(controllerTarget);
        }

        string plcName = GetConfigBaseTypeName(controllerTarget);
        if (plcName != null && this.m_LatestVersionForLibOnTarget.ContainsKey(plcName))
        {
            this.m_LatestVersionForLibOnTarget.Remove(plcName);
        }
    }

    private ILibraryContentService LibraryContentService => m_LibraryContentService ?? (m_LibraryContentService = m_WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService") as ILibraryContentService);
    private LcsResourceManager m_LcsResourceManager;
    private IProgramInformationDataFactory m_ProgramInformationDataFactory;
    private ICompileCommandExtension m_ICompileCommandExtension;
    private ILibraryContentService m_LibraryContentService;
    private IWorkingContext m_WorkingContext;




    /// <summary>
    /// Fired if at least one library version is fired
    /// </summary>
    public event EventHandler<LibraryVersionChangesEventArgs> LibraryVersionChangesEvent;
    private PEDictionary<ICoreObject, LibraryVersionServiceContainer> m_ControllerTargetLibraryVersionHt = new PEDictionary<ICoreObject, LibraryVersionServiceContainer>();

    /// <summary>
    /// Holds the original taskcard settings document of each cotnroller target.
    /// </summary>
    private readonly IDictionary<ICoreObject, XmlDocument> m_ControllerTargetInitialLibraryTaskCardSettings = new PEDictionary<ICoreObject, XmlDocument>();
    private readonly PEDictionary<ICoreObject, Dictionary<Guid, string>> m_ControllerTargetFiredLibraryVersions = new PEDictionary<ICoreObject, Dictionary<Guid, string>>();
    private readonly PEDictionary<ICoreObject, Dictionary<Guid, Guid>> m_ControllerTargetFiredElementVersions = new PEDictionary<ICoreObject, Dictionary<Guid, Guid>>();

    /// <summary>
    /// Holds a controller target, the service and the subscription ids. It turns model change
    /// notifications into storage changed events for that target.
    /// </summary>
    private sealed class LibraryVersionServiceContainer
    {
      private readonly ICoreObject m_ControllerTarget;
      private readonly LibraryVersionService m_LibraryVersionService;
      public LibraryVersionServiceContainer(ICoreObject controllerTarget, LibraryVersionService libraryVersionService)
      {
        this.m_ControllerTarget = controllerTarget;
        this.m_LibraryVersionService = libraryVersionService;
      }
      public void LvsStorageChangedDo(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
      {
        foreach (ObjectId objectId in modelChanges.GetChangedObjects(NotIdDo))
        {
          IObjectChanges objectChanges = modelChanges.GetObjectChanges(objectId);
          foreach (IAttributeChange attributeChange in objectChanges.GetChangedAttributes())
          {
            switch (attributeChange.AttributeName)
            {
              // Only the two task card attributes are tracked. A change to the library element
              // storage alone raises no event.
              case "LibraryTaskCardSettingsCurrent":
                this.m_LibraryVersionService.FireStorageChangedEvent(m_ControllerTarget, StorageChangedKind.Library, true);
                break;
              case "ElementTaskCardSettingsCurrent":
                this.m_LibraryVersionService.FireStorageChangedEvent(m_ControllerTarget, StorageChangedKind.Element, true);
                break;
              default:
                break;
            }
          }
        }
      }
      public void LvsStorageChangedUnDo(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
      {
        // The program information storage is refreshed before the events fire, so the handlers
        // read the state after the undo.
        ProgramInformationDataBL piData = this.m_LibraryVersionService.GetProgramInformationDataBLIfAllowed(m_ControllerTarget);
        if (piData != null)
        {
          piData.UpdateInformationStorage();
        }
        // An undo can change both element-related attributes. Elements are reported once, after
        // all changes are scanned, while the library event fires for each change found.
        bool elementChanged = false; // both attributes hold the elemet versions, which shall be stored => one event is enough
        foreach (ObjectId objectId in modelChanges.GetChangedObjects(NotIdUnDo))
        {
          IObjectChanges objectChanges = modelChanges.GetObjectChanges(objectId);
          foreach (IAttributeChange attributeChange in objectChanges.GetChangedAttributes())
          {
            switch (attributeChange.AttributeName)
            {
              case "LibraryTaskCardSettingsCurrent":
                this.m_LibraryVersionService.FireStorageChangedEvent(m_ControllerTarget, StorageChangedKind.Library, false);
                break;
              case "ElementTaskCardSettingsCurrent":
                elementChanged = true;
                break;
              default:
                break;
            }
          }
        }
        if (elementChanged)
        {
          this.m_LibraryVersionService.FireStorageChangedEvent(m_ControllerTarget, StorageChangedKind.Element, false);
        }
      }

      internal INotificationService NotificationService
      {
        get;
        set;
      }
      internal NotificationId NotIdDo
      {
        get;
        set;
      }
      internal NotificationId NotIdUnDo
      {
        get;
        set;
      }
    }

  }
}
