/*
 * Builds library information for an IECPL library element and packages it into a PlcLibElement
 * together with a block reference and the PLC families it supports. The private constructor reads
 * name and number from the element. It then reads the display name, type and version ids, library
 * version and implementation details from the linked instruction or type object. Under the mocked
 * unit-test context, or for block source data, fixed defaults replace the library attributes.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;

using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.PlcLibrary.DAC;
using Siemens.Welrator.Lang.PlcLibrary.DAC.LegacyLibraryStatus;
using Siemens.Welrator.Lang.PlcLibrary.DOL._Enums;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta;
using Siemens.Welrator.Lang.Symbols.DOLInternal;
using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.ToolboxExtensions;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;


namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
sealed class LibInfo : IPlcLibraryInfo
{
  /// <summary>
  /// Entry point for creating a LibInfo. The constructor returns the block reference and PLC scopes
  /// through out parameters, so all three come from the same pass.
  /// </summary>
  public static PlcLibElement CreatePlcLibElement(IIECPLObject libElement)
  {
    LibBlockRef libRef;
    List<PlcFamily> plcScopes;
    var libInfo = new LibInfo(libElement, out libRef, out plcScopes);
    return new PlcLibElement(libElement, libInfo, libRef, plcScopes);
  }

  LibInfo(IIECPLObject libElement, out LibBlockRef libRef, out List<PlcFamily> plcScopes)
  {
    if (libElement == null)
      throw new ArgumentNullException("libElement");

    PartName = libElement.Name;
    OriginalPartNumber = libElement.Number;
    // The part number is narrowed to ushort for the runtime id.
    RId = new RId2(libElement.Blocktype, 0, (ushort)OriginalPartNumber, false, true, RefToKind.NoInternalElement);

    ICoreObject instructionOrType = ((IBusinessLogicObject)libElement).CoreObject;

    if (!ApplicationContext.MockedUnitTestContext.IsRunning)
    {
      // Outside the mocked test context, attributes come from the object linked through
      // VisiblePartInverse. Under the unit-test context, a missing link falls back to the
      // element's own core object.
      instructionOrType = ((IBusinessLogicObject)libElement).CoreObject.GetLinkedObject(CoreObject.VisiblePartInverse);

      if (instructionOrType == null && ApplicationContext.UnitTestContext.IsRunning)
        instructionOrType = (((IBusinessLogicObject)libElement).CoreObject);
    }

    DisplayName = instructionOrType.GetName();

    var typeAttributes = instructionOrType.GetAttributeSet<ICoreTypeObjectAttributes>();
    TypeGuid = new PlcLibElementTypeId(typeAttributes.TypeObjectId);
    VersionGuid = new PlcLibElementVersionId(typeAttributes.VersionId);

    if (!ApplicationContext.MockedUnitTestContext.IsRunning &&
        !instructionOrType.IsTypeOf(GeneralBlockSourceData.FullName))
    {
      var libAttributes = instructionOrType.GetAttributeSet<ICoreLibTypeAttributes>();
      // Example: attributes 2, 1 and 0 give Version 2.1.0, which ToString(3) writes into the block
      // reference as 2.1.0.
      Version = new Version(libAttributes.MajorVersion, libAttributes.MinorVersion, libAttributes.SubminorVersion);
      IImplementationDetails implDetails = null;
      if (instructionOrType.IsExactTypeOf(IECPLInstructionData.TypeId))
      {
        // Only exact instruction data objects are asked for implementations. The entry keyed by
        // the part name supplies the compiler type and the scopes.
        var instDetails = instructionOrType.RetrieveImplementations(null, null, null);
        TrySetSingleImplementationOnly(instructionOrType, instDetails);
        implDetails = instDetails[PartName];
      }
      libRef = new LibBlockRef(VersionGuid, PartName, Version.ToString(3), GetTypeOfCompiler(implDetails));
      plcScopes = implDetails?.PlcScopes;
      // Without scopes from implementation details, user data types get five families and other
      // elements get three.
      if (plcScopes == null)
      {
        plcScopes = libElement is IUserDataType
          ? new List<PlcFamily> { PlcFamily.S71500, PlcFamily.S71200, PlcFamily.S7300, PlcFamily.S7400, PlcFamily.S71500F }
          : new List<PlcFamily> { PlcFamily.S71500, PlcFamily.S71200, PlcFamily.S71500F }; // For members of SI blocks we don't know about the individual scopes
      }
    }
    else
    {
      // Defaults: version 1.0.0, no compiler type, and S71500 as the only family.
      Version = new Version(1, 0, 0);
      libRef = new LibBlockRef(VersionGuid, PartName, Version.ToString(3), null);
      plcScopes = new List<PlcFamily> { PlcFamily.S71500 };
    }
  }

  /// <summary>
  /// Sets the SingleImplementationOnly expando flag unless two implementations share a PLC family.
  /// Zero or one implementation is always flagged. With scopes {S71500} and {S71200} the object is
  /// flagged, while {S71500} and {S71500, S7300} return early without the flag.
  /// </summary>
  static void TrySetSingleImplementationOnly(ICoreObject instructionOrType,
                                             PEDictionary<string, IImplementationDetails> instrDetails)
  {
    // Before switching to single implementation only we need to ensure the old design is not used.
    if (instrDetails.Count != 1)
    {
      var plcScopes = new List<PlcFamily>(4);
      foreach (var implDetails in instrDetails.Values)
      {
        foreach (var plcScope in implDetails.PlcScopes)
        {
          if (plcScopes.Contains(plcScope))
            return;

          plcScopes.Add(plcScope);
        }
      }
    }

    instructionOrType.SetExpandoAttribute("SingleImplementationOnly", true);
  }

  static string GetTypeOfCompiler(IImplementationDetails details)
  {
    // Missing details and the IECPL compiler name both map to null; any other compiler name is
    // passed on.
    return details == null || details.TypeOfCompiler == "Siemens.Welrator.IECPL" ? null : details.TypeOfCompiler;
  }

  public string DisplayName { get; }

  public Version Version { get; }

  public PlcLibElementTypeId TypeGuid { get; }

  public PlcLibElementVersionId VersionGuid { get; }

  public string PartName { get; }

  public RId2 RId { get; }

  public int OriginalPartNumber { get; }

  public bool IsFwElement { get { throw new NotSupportedException(); } }

  public IPlcLibElementInstanciateInfo InstanceInfo { get { return null; } }
}
}
