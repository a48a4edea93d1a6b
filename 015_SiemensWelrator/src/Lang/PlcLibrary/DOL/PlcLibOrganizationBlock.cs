/*
 * Wraps an organization block found by a lookup so it can act as a library element and, on
 * request, be copied into the PLC program. The constructor stores the PLC, the found block, the
 * lookup criteria and the optional OB type, writes the block's subtype back into the criteria, and
 * marks the element as residing in the library. CopyToPlc checks the target language against the
 * subtype, resolves the process image and block number, and builds an initializer with the number,
 * an optional name and an interface-view flag. It then replaces the held block with the copy, so
 * every later call returns that copy. The library-identity members return fixed empty or default
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl.GetObject;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.Interfaces;
using Siemens.Welrator.Lang.Symbols.Internal.TARGET;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal;
using RuntimeId = Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

using Id = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId;
using IiecLib = Siemens.Welrator.PlcLanguages.Blocks.Public.CompilationServices.IecLib;
using LibraryElementVersionId = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
  [DebuggerDisplay("{DebuggerDisplay(),nq}")]
  internal sealed class PlcLibOrganizationBlock : IPlcLibElement, IPlcLibraryInfo
  {
    #region Construction

    /// <summary>
    /// obType may be null; CopyToPlc then uses the process image and number from the criteria
    /// unchanged.
    /// </summary>
    public PlcLibOrganizationBlock(IPLCInfo plc, IIECPLObject ob, LookupOrganizationBlock criteria, IOBType obType,
                                   bool obTypeFromParser = false)
    {
      if (plc == null)
        throw new ArgumentNullException(nameof(plc));
      if (ob == null)
        throw new ArgumentNullException(nameof(ob));
      if (criteria == null)
        throw new ArgumentNullException(nameof(criteria));

      m_PLC                       = plc;
      m_OB                        = ob;
      m_Criteria                  = criteria;
      m_OBType                    = obType;
      m_OBTypeFromParser          = obTypeFromParser;
      // Side effect on the caller's criteria object: after construction, the criteria report the
      // subtype of the block that was actually found.
      criteria.FoundOBSubtype     = m_OB.Subtype;
      // A new element always starts in the library; only CopyToPlc switches it to InPlc.
      m_Location                  = Location.InPlclib;
    }
    #endregion

    #region IPlcLibElement Members
    public String DisplayName { get { return m_OB.Name; } }

    Version IPlcLibraryInfo.Version { get { return null; } }
    Id IPlcLibraryInfo.TypeGuid { get { return Id.Empty; } }
    LibraryElementVersionId IPlcLibraryInfo.VersionGuid { get { return LibraryElementVersionId.Empty; } }

    string IPlcLibraryInfo.PartName { get { return DisplayName; } }

    /// <summary>
    /// A new RId2 is built from the block's software type Rid on every read, so after a copy it
    /// reflects the copied block.
    /// </summary>
    RuntimeId.RId2 IPlcLibraryInfo.RId { get { return new RuntimeId.RId2(m_OB.SwType.Rid); } }

    int IPlcLibraryInfo.OriginalPartNumber { get { return -1; } }
    bool IPlcLibraryInfo.IsFwElement { get { return false; } }

    public IPlcLibElementInstanciateInfo InstanceInfo { get { return null; } }

    IPLCInfo IPlcLibElement. PLC { get { return m_PLC; } }
    IIECPLObject IPlcLibElement.ConcretePart { get { return m_OB; } }
    Location IPlcLibElement.Location { get { return m_Location; } }
    
    /// <summary>
    /// Not supported on OBs
    /// </summary>
    LibBlockRef IPlcLibElement.LibBlockRef { get { throw new NotSupportedException(); } }
    List<PlcFamily> IPlcLibElement.PlcScopes { get { return new List<PlcFamily>();} }

    /// <summary> Not required for OBs </summary>
    public PlcLibraryId InstructionGroupId { get { return PlcLibraryId.Empty; } }

    /// <summary>
    /// Creates an Instance of libElement in the plc. Every libs needs this interface, to create an instance on TP-Level,
    /// For instance on assignment of a DC5 constant /or use an ENO instruction/ or call new Instruction....
    /// </summary>
    /// <returns></returns>
    IIECPLObject IPlcLibElement.CopyToPlc()
    {
      // After a successful copy, m_OB already holds the PLC block, so repeated calls return it
      // without creating another block.
      if (m_Location == Location.InPlc)
        return m_OB;
      // A language not allowed for this subtype yields null, and the element stays in the library.
      if (!OBUtil.IsLanguagAllowedForOB(m_OB.Subtype, m_Criteria.LanguageAfterCopy))
        return null;

      var pip = m_Criteria.Pip;
      int number = m_Criteria.NumberAfterCopy;
      // Without an OB type, the criteria values are used as given, including a pip of 65535 or a
      // number of zero or less.
      if (m_OBType != null)
      {
        //get default pip
        if (m_Criteria.Pip == 65535u)
          pip = ((Lang.SwTarget.IOBTypeInternal)m_OBType).PipDefault;
        // lookup free number
        if (number <= 0)
        {
          // Example: criteria with number 0 ask the factory for the next free OB number for this
          // subtype; if it returns -1, the minimum of the OB type's first number range is used
          // instead.
          number = m_PLC.Factory.GetNextFreeBlockNumber(BlockClass.Ob, 0, m_OB.Subtype);
          if (number < 0) // no number available in range => use minimum
            number = (int)m_OBType.Numbers[0].minimum;
        }
      }
      
      // Number is always present; Name is added only when the criteria request one, and it goes
      // through the factory's unique-name function rather than being used verbatim.
      var obInitializer = new NameObjectCollection { { "Number", number } };
      if (m_Criteria.NameAfterCopy.IsNotNullOrEmpty())
      {
        string name = m_PLC.Factory.GetUniqueName(m_Criteria.NameAfterCopy, BlockClass.None, null);
        obInitializer.Add("Name", name);
      }
      
      SetTextualInterfaceSetting(obInitializer);
      
      // From-Parser-OBs do not allow symbolic access in PLC-Program-Blocks
      if (m_OBTypeFromParser && m_PLC.PlcScope == PlcScope.PlcProgram)
      {
        // Hack to allow to set from-Parser-OBs to PLC-Program-Blocks.
        // First create them without the flag set, and then fix it afterwards
        obInitializer["OnlySymbolicAccess"] = false;
      }

      // Location is switched before the copy call; the returned copy then replaces m_OB, so
      // DisplayName, RId and ConcretePart describe the PLC block from now on. With no parent
      // folder in the criteria, the PLC's program blocks folder is used.
      m_Location = Location.InPlc;
      m_OB = OrganisationBlockCreationUtil.CopyOrganisationblock(m_Criteria.ParentFolder ?? m_PLC.ProgramBlocksFolder,
                                                                 m_OB.CoreObject, m_Criteria.LanguageAfterCopy, pip, obInitializer);
      return m_OB;
    }
    #endregion

    #region Implementation


    /// <summary>
    /// Adds IsCurrentInterfaceViewTextual only when the target language is TIAPLCTEXT; it is true
    /// when the stored InterfaceEditorType setting equals InterfaceEditorType.Text.
    /// </summary>
    private void SetTextualInterfaceSetting(NameObjectCollection obInitializer)
    {
      if (m_Criteria.LanguageAfterCopy == ProgrammingLanguage.TIAPLCTEXT)
      {
        var settingsService = m_PLC.Services.Settings;
        int interfaceEditorType = settingsService.GetValue<int>("Welrator/Lang/Interface/InterfaceEditorType");

        bool isCurrentInterfaceViewTextual = interfaceEditorType == (int)InterfaceEditorType.Text;
        
        // Thus initializer is used for all new OBs, no matter which language.
        // Therefore we now set the above setting. It is used by the ModeChangeCommand, which is called later
        obInitializer["IsCurrentInterfaceViewTextual"] = isCurrentInterfaceViewTextual;
      }
    }
    
    /// <summary>
    /// Produces text such as 'Name'  [in PlcLib] [absolute name] id; the library marker disappears
    /// once the block has been copied.
    /// </summary>
    [ExcludeFromCodeCoverage]
    private String DebuggerDisplay()
    {
      var sb = new StringBuilder("'");
      sb.Append(DisplayName).Append("'");

      if (m_Location != Location.InPlc) 
        sb.Append("  [in PlcLib]");

      if (m_OB != null)
        sb.Append(" [").Append(m_OB.GetAbsoluteName()).Append("] ").Append(m_OB.CoreObject.Id);

      return sb.ToString();
    }
    #endregion

    #region Data Members

    private readonly IPLCInfo m_PLC;
    private readonly LookupOrganizationBlock m_Criteria;

    private readonly IOBType m_OBType;
    private readonly bool m_OBTypeFromParser;

    /// <summary>
    /// These two fields are not readonly because CopyToPlc replaces the block and changes its
    /// location.
    /// </summary>
    private IIECPLObject m_OB;
    private Location m_Location;

    #endregion
  }
}
