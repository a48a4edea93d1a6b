/*
 * Keeps fourteen lookup tables for one PLC family, each a PEDictionary held in a property whose
 * setter is private. The first constructor creates every table empty, and entries come only from
 * code that later fills the public dictionaries. The second constructor builds a new container
 * whose tables are constructed from the matching tables of another container. By key type, the
 * tables are: one Guid-keyed and one PlcLibElementVersionId-keyed table; one int-keyed table of
 * ObInfoContainer; seven int-keyed tables that map to a Guid; one BlockClass-keyed table of Guid
 * lists; and three string-keyed tables.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.PlcLanguages.LibraryService
{
    /// <summary>The library content of one PLC family: block numbers, names and versions to the library types, filled
    /// while the content is read.</summary>
    internal sealed partial class PlcInfoContainer
    {
        /// <summary>
        /// Stores plc as given and creates every table empty, so a lookup in a new container finds
        /// nothing until the reading code adds entries.
        /// </summary>
        public PlcInfoContainer(string plc)
        {
            PLC = plc;
            VersionGuidVersionInfoHt = new PEDictionary<Guid, LcsResourceManager.VersionInfoContainer>();
            ObNumHtObInfoHt = new PEDictionary<int, LcsResourceManager.ObInfoContainer>();
            FCNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            FBNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            UDTNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            FBTNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            SfbNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            SfcNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            SDTNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            // This is the only table whose values are mutable lists: a BlockClass key leads to a
            // List<Guid>, so Guids can be added to a list in place without touching the table
            // itself.
            BlockTypeHtVersionGuidListHt = new PEDictionary<BlockClass, List<Guid>>();
            // Keyed by PlcLibElementVersionId, not by a bare Guid like VersionGuidVersionInfoHt.
            FamilyVersionGuidHtForbidFurthermoreUseConditionsHt = new PEDictionary<PlcLibElementVersionId, ForbidFurthermoreUseConditions>();
            FTypeNameTypeInfoHt = new PEDictionary<string, LcsResourceManager.TypeInfoContainer>();
            TypeNameTypeInfoHt = new PEDictionary<string, LcsResourceManager.TypeInfoContainer>();
            TypeBlockNameTypeGuidHt = new PEDictionary<string, Guid>();
        }

        /// <summary>A compacted copy: every table holds exactly its entries.</summary>
        public PlcInfoContainer(PlcInfoContainer other)
        {
            // The PLC string can be shared because .NET strings are immutable; only the tables are
            // constructed anew.
            PLC = other.PLC;
            VersionGuidVersionInfoHt = new PEDictionary<Guid, LcsResourceManager.VersionInfoContainer>(other.VersionGuidVersionInfoHt);
            ObNumHtObInfoHt = new PEDictionary<int, LcsResourceManager.ObInfoContainer>(other.ObNumHtObInfoHt);
            FCNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.FCNumHtTypeGuidHt);
            FBNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.FBNumHtTypeGuidHt);
            UDTNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.UDTNumHtTypeGuidHt);
            FBTNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.FBTNumHtTypeGuidHt);
            SfbNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.SfbNumHtTypeGuidHt);
            SfcNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.SfcNumHtTypeGuidHt);
            SDTNumHtTypeGuidHt = new PEDictionary<int, Guid>(other.SDTNumHtTypeGuidHt);
            BlockTypeHtVersionGuidListHt = new PEDictionary<BlockClass, List<Guid>>(other.BlockTypeHtVersionGuidListHt);
            FamilyVersionGuidHtForbidFurthermoreUseConditionsHt = new PEDictionary<PlcLibElementVersionId, ForbidFurthermoreUseConditions>(other.FamilyVersionGuidHtForbidFurthermoreUseConditionsHt);
            FTypeNameTypeInfoHt = new PEDictionary<string, LcsResourceManager.TypeInfoContainer>(other.FTypeNameTypeInfoHt);
            TypeNameTypeInfoHt = new PEDictionary<string, LcsResourceManager.TypeInfoContainer>(other.TypeNameTypeInfoHt);
            TypeBlockNameTypeGuidHt = new PEDictionary<string, Guid>(other.TypeBlockNameTypeGuidHt);
        }

        /// <summary>
        /// Only the constructors assign these properties, so each container keeps the same table
        /// objects for its whole life; the dictionaries themselves stay public, and any holder can
        /// add or remove entries.
        /// </summary>
        public string PLC { get; private set; }
        public PEDictionary<Guid, LcsResourceManager.VersionInfoContainer> VersionGuidVersionInfoHt { get; private set; }
        public PEDictionary<int, LcsResourceManager.ObInfoContainer> ObNumHtObInfoHt { get; private set; }
        public PEDictionary<int, Guid> FCNumHtTypeGuidHt { get; private set; }
        public PEDictionary<int, Guid> FBNumHtTypeGuidHt { get; private set; }
        public PEDictionary<int, Guid> UDTNumHtTypeGuidHt { get; private set; }
        public PEDictionary<int, Guid> FBTNumHtTypeGuidHt { get; private set; }
        public PEDictionary<int, Guid> SfbNumHtTypeGuidHt { get; private set; }
        public PEDictionary<int, Guid> SfcNumHtTypeGuidHt { get; private set; }
        public PEDictionary<int, Guid> SDTNumHtTypeGuidHt { get; private set; }
        public PEDictionary<BlockClass, List<Guid>> BlockTypeHtVersionGuidListHt { get; private set; }
        public PEDictionary<PlcLibElementVersionId, ForbidFurthermoreUseConditions> FamilyVersionGuidHtForbidFurthermoreUseConditionsHt { get; private set; }
        public PEDictionary<string, LcsResourceManager.TypeInfoContainer> FTypeNameTypeInfoHt { get; private set; }
        public PEDictionary<string, LcsResourceManager.TypeInfoContainer> TypeNameTypeInfoHt { get; private set; }
        public PEDictionary<string, Guid> TypeBlockNameTypeGuidHt { get; private set; }
    }
}
