/*
 * Collects the services that the PLC library code needs for one PLC, creating most of them on
 * first access and caching each in a field. The library version service comes from the DLC
 * locator's common services and is cast to the concrete LibraryVersionService. Its resource
 * manager feeds the meta data and data access objects, so the first use of either of those also
 * loads the version service. The constructor rejects a null PLC but stores the library service and
 * the locator as given.
 */
using System;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DAC;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DAC;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.SwTarget.Interfaces;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
  /// <summary>
  /// Provides all services required by plc libs.
  /// </summary>
  internal class PlcLibServiceProvider : IPlcLibServiceProvider
  {
    #region Construction

    public PlcLibServiceProvider(IPLCInfo plc, IPLCLibraryServiceInternal libService, DlcLocater dlcLocater)
    {
      PLC = plc ?? throw new ArgumentNullException(nameof(plc));
      LibService = libService;
      DlcLocater = dlcLocater;
    }
    #endregion

    #region IPlcLibServiceProvider members

    public IPLCInfo PLC { get; }
    public IPLCLibraryServiceInternal LibService { get; }

    private DlcLocater DlcLocater { get; }


    /// <summary>
    /// The cache only holds once PLC.Lookup returns non-null; a null result is fetched again on the
    /// next read.
    /// </summary>
    public IBlockLookup TargetLookup { get {return m_TargetLookup ?? (m_TargetLookup = PLC.Lookup);} }

    public IMDDService MDD { get { return PLC.MDD;} }

    /// <summary>
    /// The first read also resolves LibraryContent, which in turn loads LibraryVersionService
    /// through the locator.
    /// </summary>
    public IPlcLibMetaInternal Meta { get { return m_Meta ?? (m_Meta = new PlcLibMeta(this, LibraryContent)); } }

    public IPlcLibPlcSpecificAccess PlcSpecific { get { return m_PlcSpecificAccess ?? (m_PlcSpecificAccess = new PlcSpecificAccess(this, LibraryVersionService)); } }

    public IPlcLibDataAccess DataAccess { get { return m_DataAccess ?? (m_DataAccess = GetNewPlcLibDataAccessInstance()); }}

    /// <summary>
    /// Virtual so a derived provider can supply its own data access; the base version passes null
    /// as the resource manager when LibraryContent is null.
    /// </summary>
    protected virtual IPlcLibDataAccess GetNewPlcLibDataAccessInstance()
    {
      return new PlcLibDataAccess(this, LibraryContent?.SysLibResourceManagerInternal);
    }

    protected ILCSResourceManagerPrivate LibraryContent
    {
      get { return LibraryVersionService.LCSResourceManager; }
    }

    #region Services for public ILibServiceProvider

    public ILibraryContentService ContentService
    {
      // The service is loaded by name through the locator once, then reused.
      get { return m_LibraryContentService ?? (m_LibraryContentService = DlcLocater.LoadDlc<ILibraryContentService>("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService")); }
    }

    public LibraryVersionService LibraryVersionService
    {
      // The cast requires the registered common service to be a LibraryVersionService; any other
      // implementation throws InvalidCastException here.
      get { return m_LibraryVersionService ?? (m_LibraryVersionService = (LibraryVersionService) DlcLocater.GetCommonService<ILibraryVersionService>()); }
    }

    #endregion

    #region Services for internal use in PlcLibTargetAccess

    public ILibraryVersionServiceInternal VersionService { get { return LibraryVersionService; } }

    /// <summary>
    /// The family enum is converted to a string once and cached for later reads.
    /// </summary>
    public string LibraryPLCFamily { get { return m_LibraryPlcFamily ?? (m_LibraryPlcFamily = EnumConverter.ToString(PLC.VersionInfo.PlcLibraryFamily)); } }
    #endregion

    #endregion

    #region Implementation

    #endregion

    #region Data Members

    private IBlockLookup m_TargetLookup;

    private LibraryVersionService m_LibraryVersionService;

    private string m_LibraryPlcFamily;

    private IPlcLibMetaInternal m_Meta;
    private IPlcLibPlcSpecificAccess m_PlcSpecificAccess;
    private IPlcLibDataAccess m_DataAccess;

    private ILibraryContentService m_LibraryContentService;
    #endregion

  }
}
