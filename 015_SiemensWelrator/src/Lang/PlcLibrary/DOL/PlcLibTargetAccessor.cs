using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DAC;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using BlockClass = Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass;


namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
  /// <summary>
  /// Implementation of IPlcLibTargetAccessor and IPlcLibTargetAccessorInternal
  /// </summary>
  /// <remarks>
  /// Design detail
  /// - Lookup of anything in library is implemented by class PlcLibDataAccess (additionaly uses IPlcLibPlcSpecificAccess services)
  /// - Other service-related tasks (meta data, additional copy activities and consistency checks) are done in IPlcLibPlcSpecificAccess
  /// </remarks>
  internal sealed class PlcLibTargetAccessor : IPlcLibTargetAccessInternal, IPlcLibTargetAccess, IPlcLibraryLookup
  {
    /// <summary>
    /// Creates new instance of PlcLibTargetAccessor.
    /// </summary>
    /// <param name="serviceProvider">Provides all services for the PlcLibTargetAccessor.</param>
    public PlcLibTargetAccessor(IPlcLibServiceProvider serviceProvider)
    {
      // The provider is held for the instance's lifetime; its services are fetched per call and
      // are built lazily by the provider.
      if (serviceProvider == null)
        throw new ArgumentNullException(nameof(serviceProvider));

      m_ServiceProvider = serviceProvider;
    }

    internal IPlcLibServiceProvider ServiceProvider { get { return m_ServiceProvider; } }

    private IPlcLibPlcSpecificAccess PlcSpecificAccess { get { return m_ServiceProvider.PlcSpecific; } }
    private IPlcLibMetaInternal Meta { get { return m_ServiceProvider.Meta; } }
    private IPlcLibDataAccess DataAccess { get { return m_ServiceProvider.DataAccess; } }

    #region IPlcLibTargetAccess members

    IPlcLibMeta IPlcLibTargetAccess.Meta { get { return Meta; } }
    #endregion

    /// <summary>
    /// Use for copying any object from IPlcLibData to the plc. The type of input criteria, can be any type of IPlcLibData.<br/>
    /// Note: For instance the common instruction SR at one occurance, but different concrete part GUIDs.<br/>
    /// e.g. ... = new LookupCriteria(immediate).HasAnyCommandInterfaceOf(((IPLC) Lang.Sw.PLC).Factory.CreateInstructionFromOpname("SR").SwType).CopyToPlc();<br/>
    /// </summary>
    /// <param name="criteria">to lookup the element on the target.</param>
    /// <param name="context">additional search options / default if null.</param>
    /// <returns>on success a copied element, <c>null</c> otherwise.</returns>
    public IPlcLibElement LookupInLibrary(LookupCriteria criteria, LookupContext context = null)
    {
      if (criteria == null) throw new ArgumentNullException(nameof(criteria));

      // A null context means default options.
      var ctx = context ?? new LookupContext(LookupOption.Default);
      // A compiler type in the context is copied into the criteria, so the criteria object is
      // changed for the caller.
      if (ctx.TypeOfCompiler != null)
        criteria.WithTypeOfCompiler(ctx.TypeOfCompiler);
      IPlcLibElement found = criteria.Find(this, ctx);
      if (found == null)
        return null;

      // Instancable-only lookups reject elements without a concrete part and any part whose block
      // type is a function.
      if (ctx.OnlyInstancablePart)
      {
        if (found.ConcretePart == null || ((BlockClass)found.ConcretePart.Blocktype).IsFunction())
          return null;
      }

      // Timestamp check must be performed after library has been determined (non standardlibs will be added 
      //  to the lib as new projects are added to HW-Config. In this case, timestamps match only after library has be determined!
      if (ctx.HasAny(LookupOption.CheckTimeStamp) && PlcLibUtilities.IsValid(this, found) != ValidationResult.Ok)
        return null;

      // The part name check is skipped when the criteria give no concrete part name.
      if (ctx.HasAny(LookupOption.ConcretePartMustMatch) && found.PartName != criteria.ConcretePartName && criteria.ConcretePartName != null)
        return null;

      return found;
    }


    /// <summary>
    /// Checks if a version is valid on the current PLC (includes PLC-MDD-Information).
    /// </summary>
    /// <param name="libElementVersionId">The version to check.</param>
    /// <returns>A value indicating whether the version is valid or not.</returns>
    public bool IsValidVersionOnCurrentTarget(PlcLibElementVersionId libElementVersionId)
    {
      return PlcSpecificAccess.IsSupportedByMDD(libElementVersionId);
    }

    IPlcLibElement IPlcLibTargetAccess.CopyToPlc(LookupCriteria criteria, LookupContext context)
    {
      // Null context becomes the default context here.
      IPlcLibElement found = LookupInLibrary(criteria, context ?? new LookupContext(LookupOption.Default));
      if (found == null)
        return null;

      // A failed copy is still a success when the element is an instruction with an instruction
      // proxy.
      if (found.CopyToPlc() == null && !HasInstructionProxy(found as IPlcLibInstruction))
        return null;

      return found;
    }

    /// <summary>
    /// Helper that checks if an element is really an instruction proxy
    /// </summary>
    /// <param name="instruction">IPlcLibInstruction that has an instrution proxy.</param>
    /// <returns>true if IPlcLibInstruction is valid.</returns>
    private static bool HasInstructionProxy(IPlcLibInstruction instruction)
    {
      // Elements that are not instructions never count as proxies.
      return instruction != null && instruction.HasInstructionProxy;
    }

    /// <summary>
    /// Returns valid if versionId is supported and the timestamp of the targets instruction stamp is not greater than instructionLibTimestamp
    /// <br/>
    /// Some newer versions of instructions are not supported on particular PLC-targets.
    /// Programmers can use this function to determine if a version is valid on the current PLC, such that they
    /// can perform an alternate action if the version is not valid.
    /// Example: Determining if "PLANE2D" is supported on a PLC: 
    /// <code language="cs">
    /// 
    /// if (PLC.PlcLibService.IsValid(PlcLibElementVersionId.Plane2dVersionId,  ...) != ValidationResult.Ok)
    /// {
    ///   Console.WriteLine("PLANE2D is not supported on this PLC");
    ///   return;
    /// }
    /// 
    /// var myPlane2dInstr = new LookupByClassicHeader(BlockLanguage.LAD, TypeicNames.Plane2d,
    ///                                                TypeicNames.Plane2dVersion20010301, BlockType.Fc,
    ///                                                PlcLibraryId.Standard).CopyToPlc();
    /// 
    /// </code>
    /// </summary>
    /// <param name="versionId">The version to check.</param>
    /// <param name="partName">to lookup the element on the target.</param>
    /// <returns>A value indicating whether the version is valid or not.</returns>
    public ValidationResult IsValid(PlcLibElementVersionId versionId, String partName)
    {
      // Uses the plc-specific access, the same object as CurrentVersion.
      return CurrentVersion.IsValid(versionId, partName);
    }

    public IPlcLibVersionManagement CurrentVersion { get { return ServiceProvider.PlcSpecific; } }

    #region Interface IPlcLibTargetAccessInternal

    void IPlcLibTargetAccessInternal.OnProfileChanged()
    {
      // A profile change may change which elements apply, so cached lookups are dropped.
      DataAccess.ClearLookupCache();
    }

    void IPlcLibTargetAccessInternal.LoadMetaAsync()
    {
      // Reading Meta is enough; the provider creates and caches it.
      var meta = Meta; //trigger caching/'metafication'
    }

    void IPlcLibTargetAccessInternal.FillLookupCache()
    {
      //Fill lookup cache includes caching of concrete parts which were assigned to the 
      // HW-Config. After the transferation and cache fill, the library cannot be reloaded for 
      // the project anymore. Calling of this method is is specified for only one time in 
      // the initial HW-Config transformation for this project.
      m_ServiceProvider.DataAccess.FillLookupCacheFromPLC();
    }

    /// <summary>Inserts an object into the lookup cache.</summary>
    /// <param name="versionGuid">VersionGuid as key.</param>
    /// <param name="part">object with given VersionGuid-key.</param>
    public void CacheLibElement(PlcLibElementVersionId versionGuid, IIECPLObject part)
    {
      m_ServiceProvider.DataAccess.CacheLibElement(versionGuid, part);
    }

    /// <summary>
    /// Allows to cache a proxy object, which provides a diffrent object with a specific id. Required for callback from STEP 7 plc instructions.
    /// </summary>
    /// <param name="versionGuid">Id of the instruction proxy.</param>
    /// <param name="instructionProxy">Proxy-Object, where a different lookup-key is assosiated.</param>
    public void CacheInstructionProxy(PlcLibElementVersionId versionGuid, ICoreObject instructionProxy)
    {
      m_ServiceProvider.DataAccess.CacheProxy(versionGuid, instructionProxy);
    }

    /// <summary>
    /// Retrieve a lock on library element cache. This allows consecutive cache accesses without intermediate changes of the cache.
    /// </summary>
    /// <param name="disallowCopyToPlc">If is true, copy to plc calls inside the lock-scope will fail. 
    /// This is necessary for some root-downloads, as they refer to elements that must be copied to plc by the 'real' user request.</param>
    /// <returns></returns>
    IDisposable IPlcLibTargetAccessInternal.LockLibElementCache(bool disallowCopyToPlc)
    {
      // Dispose the returned object to release the lock.
      return ServiceProvider.DataAccess.LockLibElementCache(disallowCopyToPlc);
    }
    #endregion

    #region Lookup by (string) Typename

    /// <summary>
    /// Gets the PlcLibElement matching the given criteria if there is such one. The information is typically taken from
    /// the 'Type External Name' from block property group.
    /// </summary>
    /// <param name="concretePartCriteria">Optional criteria for concrete part (only allowed for VersionGuids)</param>
    /// <param name="context"></param>
    /// <param name="typeName">an extended VersionGuid format string that uniquely addresses the interface version of a block or  
    ///                        a valid type string, the kind of string that is stored in a type specific but otherwise independent programming
    ///  component and is used as an  unique identifier within this programming component.</param>
    /// <param name="version"></param>
    /// <returns>The unique id of the given type and version.</returns>
    IPlcLibElement IPlcLibraryLookup.Find(LookupCriteria concretePartCriteria, LookupContext context, string typeName, LibElementVersion version)
    {
      //remove eventually existing leading and trailing quotation mark
      //this occurs if the typename delivers with quotation marks. This do often occur when the typename is written by an IATelegram from IEC-Structured-Text.
      typeName = typeName.RemoveDoubleQuotes();

      //try to find parts via GUID-pattern e.g "8a9a0427-ce62-45a4-b601-2c0235dff4b2:PLC_Standard", "8a9a0427-ce62-45a4-b601-2c0235dff4b2"
      string[] typeNameParts = typeName.Split(':');
      // Accepts "guid" or "guid:partName"; more than one colon never goes down this path.
      Guid libElementVersionId;
      if (typeNameParts.Length <= 2 && Guid.TryParse(typeNameParts[0], out libElementVersionId))
      {
        // The part name is written into the caller's criteria object, which must not be null here.
        if (typeNameParts.Length == 2)
          concretePartCriteria.WithConcretePartName(typeNameParts[1]);
        return Find(concretePartCriteria, context, new PlcLibElementVersionId(libElementVersionId));
      }

      //Legacy GUID-format prefixes, which are not supported anymore.
      if (typeNameParts.Length >= 2)
      {
        string prefix = typeNameParts[0].ToUpperInvariant();
        // Only these prefixes raise; other names with colons fall through to the type name lookup.
        if (prefix == "VGUID" || prefix == "DVER" || prefix == "GUID")
          throw new NotSupportedException("Legacy lookup with " + typeName + " is not more supported!  Use the appropriate LookupCriteria!");
      }

      // The PLC is searched first only when no compiler type is set and no explicit version is
      // given.
      if (context.SearchPlcFirst && concretePartCriteria.TypeOfCompiler == null && !version.IsValid)
      {
        // In this case we search bahavior is:
        // Take OB/FB/FC from PLC-Program-Resources
        // If this fails

        var inPlc = DataAccess.LookupBelowPlc(typeName);

        // ...then crossing safety domains is not allowed.
        if (context.Block == null
            || !context.Block.CoreObject.IsFailsafeObject()
            || context.Block.CoreObject.IsFailsafeObject() == inPlc?.CoreObject.IsFailsafeObject())
        {
          // Failsafe blocks only reuse PLC blocks of the same failsafe state; a null result counts
          // as not failsafe. A standard or missing calling block takes any match.
          IPlcLibElement libElement;
          // With TimeStampCanBeOutdated, an outdated PLC block may be accepted.
          if (TryUseExistingLibElement(inPlc, concretePartCriteria, out libElement, !context.HasAny(LookupOption.TimeStampCanBeOutdated)))
            return libElement;
        }
      }

      // Falls back to the library when the PLC search is skipped or gives no usable block.
      var currentGuid = PlcSpecificAccess.LookupByTypeName(context, typeName, version);
      var result = Find(concretePartCriteria, context, currentGuid);

      return result;
    }


    #endregion

    #region Lookup by type id

    ///<inheritdoc/> 
    IPlcLibElement IPlcLibraryLookup.Find(LookupCriteria concretePartCriteria, LookupContext context, PlcLibElementTypeId typeId)
    {
      PlcLibElementVersionId currentGuid = PlcSpecificAccess.GetCurrentVersionId(typeId);
      return Find(concretePartCriteria, context, currentGuid);
    }
    #endregion

    #region Lookup by Object...

    IPlcLibElement IPlcLibraryLookup.Find(LookupByLibObject criteria)
    {
      return DataAccess.CreateCopyableFrom(criteria);
    }

    /// <summary>
    /// Retrieves element info for the part that is addressed by a version guid. If the guid is empty, then the latest PLC dependent version is retrieved.
    /// </summary>
    /// <param name="concretePartCriteria">Optional criteria for concrete part (only allowed for VersionGuids)</param>
    /// <param name="context"></param>
    /// <param name="versionId">optional PlcLibElementVersionId (leave it empty to lookup the latest version)</param>
    /// <returns>libElement</returns>
    public IPlcLibElement Find(LookupCriteria concretePartCriteria, LookupContext context, PlcLibElementVersionId versionId)
    {
      // With TimeStampCanBeOutdated, the library version is replaced by the version current on the
      // target before any lookup.
      if (context.HasAny(LookupOption.TimeStampCanBeOutdated))
        versionId = PlcSpecificAccess.GetCurrentVersionId(versionId);
      //                                  ^^ If this is specified, we have to return the target version, not the library version !

      if (!versionId.IsValid)
        return null;

      IPlcLibElement result;

      if (context.SearchPlcFirst)
      {
        var inPlc = DataAccess.LookupBelowPlc(versionId, concretePartCriteria);
        if (TryUseExistingLibElement(inPlc, concretePartCriteria, out result))
          return result;
      }

      // The last flag is true only when the PLC was not searched first.
      return DataAccess.Retrieve(versionId, concretePartCriteria, PlcSpecificAccess.IsSupportedByMDD, !context.SearchPlcFirst);
    }


    /// <summary>
    /// Gets the PlcLibElement matching the given criteria.
    /// </summary>
    /// <param name="criteria">Criteria for the lookup when searching for block by blocktype and blocknumber.</param>
    /// <param name="context"></param>
    /// <returns>PlcLibElement matching the criteria or null.</returns>
    IPlcLibElement IPlcLibraryLookup.Find(LookupByAddress criteria, LookupContext context)
    {
      BlockClass blockType = criteria.BlockType;
      int number = criteria.Number;

      if (context.SearchPlcFirst)
      {
        // Try to find a unique block fitting with the parameters in the plc.
        var found = DataAccess.LookupBelowPlcByAddress(blockType, number);
        // Only a single match on the address is used, with no validity check; zero or several
        // matches go to the library.
        if (found.Count == 1 && TryUseExistingLibElement(found.First(), criteria, out var libElement, verify: false))
          return libElement;
      }

      // If nothing was found on the plc use the library element.
      PlcLibElementVersionId libElementId = PlcSpecificAccess.GetTypeGuidByBlockTypeAndNumber(blockType, number, criteria.ConflictFreeSfx);
      // For instructions, the implementation for this block type and number is picked on the
      // result.
      IPlcLibElement result = Find(criteria, context, libElementId);
      (result as PlcLibInstruction)?.SelectImplementation(blockType, number);

      return result;
    }

    /// <summary>
    /// Gets the PlcLibElement matching the given criteria.
    /// </summary>
    /// <remarks>
    /// This method will convert a 'special' (i.e. CPU dependent) OB to the corresponing standard OB, if exists and suitable.
    /// e.g. special cycle OB#1001 will be converted to OB#1 (or OB#1000)
    /// </remarks>
    /// <param name="criteria">Criteria for the lookup when searching for OB by ObType and ObNumber.</param>
    /// <returns>PlcLibElement matching for the plc plc scope.</returns>
    IPlcLibElement IPlcLibraryLookup.Find(LookupOrganizationBlock criteria)
    {
      IOBType obType;
      // Sets obType as an out value; the criteria may also be changed, for example a special OB
      // number mapped to a standard one.
      PlcSpecificAccess.DeterminateObLibraryNumber(criteria, out obType);

      // The last argument marks the OB type as coming from the parser when the criteria already
      // held one.
      IPlcLibElement result = DataAccess.RetrieveOB(criteria, obType, criteria.OBType != null);

      return result;
    }

    /// <summary>
    /// Gets the PlcLibElement matching the given criteria.
    /// </summary>
    /// <param name="criteria">Criteria for the lookup when searching for block by blockname.</param>
    /// <returns>PlcLibElement matching the criteria or null.</returns>
    IPlcLibElement IPlcLibraryLookup.Find(LookupByClassicHeader criteria, LookupContext context)
    {
      var libElems = DataAccess.RetrieveLibElements(criteria);
      // Picks one part from the library elements that match the header.
      var part = PlcSpecificAccess.SelectPart(libElems, criteria);

      return DataAccess.CreateCopyableFrom(part, criteria);
    }

    /// <summary>
    /// Uses element from plc if it is valid. Relies on DataAccess to create the LibElement.
    /// </summary>
    /// <param name="block"></param>
    /// <param name="concretePartCriteria"></param>
    /// <param name="existingElement"></param>
    /// <param name="verify">perform validity check after creation</param>
    /// <returns></returns>
    private bool TryUseExistingLibElement(IIECPLObject block, LookupCriteria concretePartCriteria, out IPlcLibElement existingElement, bool verify = true)
    {
      // A null block or no matching element returns false.
      existingElement = DataAccess.CreateFrom(block, concretePartCriteria);
      if (existingElement == null)
        return false;
      // Address lookups skip validation, so PLC blocks with old timestamps are still reused.
      if (!verify)
        return true;

      ValidationResult validation = PlcLibUtilities.IsValid(this, existingElement);
      return validation == ValidationResult.Ok;
    }

    #endregion

    #region Data Members

    private readonly IPlcLibServiceProvider m_ServiceProvider;
    #endregion
  }
}
