/*
 * Extends the library content resource manager's internal contract with the lookup tables and the
 * readers and writers behind it. Each name table is a two-level dictionary from strings to GUIDs,
 * built for a given library element namespace, and the duplicate variant keeps a list of GUIDs per
 * key. Type info is reached either by PLC and type GUID or by name. Instruction sets are read from
 * XML, while the library summary and the optimized content are written to XML.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.LibraryService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService
{
    internal interface ILCSResourceManagerPrivate
        : ILCSResourceManagerInternal
    {
        ISysLibResourceManagerPrivate SysLibResourceManagerInternal { get; set; }
        IDictionary<Guid, InternalElementNode> VersionGuidCommonLibInfoInternalElementNodeHt { get; }
        IEnumerable<PlcInfoContainer> GetPlcInfos();
        IDictionary<string, IDictionary<string, Guid>> PlcNameHtTypeGuidHt(LibraryElementNamespace libNamespace);
        IDictionary<string, IDictionary<string, Guid>> PlcClassicNameHtTypeGuidHt(LibraryElementNamespace libNamespace);
        /// <summary>
        /// Same shape as the classic table except that each key keeps a list, so one name can map
        /// to several GUIDs.
        /// </summary>
        IDictionary<
            string,
            IDictionary<
                string,
                List<Guid>>> PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace libNamespace);

        LcsResourceManager.TypeInfoContainer GetTypeInfo(string plc, Guid typeGuid);
        PlcInfoContainer GetPlcInfo(string plc);
        LcsResourceManager.TypeInfoContainer LookupTypeInfoByName(string typeName, string plc, bool searchFailsafeFirst);
        PlcLibElementTypeId GetTypeGuidByBlockTypeAndNumber(
            Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockType,
            Int32 number,
            Automation.ObjectFrame.ICoreObject controllerTarget);

        void Read_Instruction_Set(XmlReader reader);
        void Read_Instruction_Set(
            XmlReader reader,
            string palette);

        Version RequiredESVersion(PlcLibElementVersionId versionId);
        string CheckDependantElementsForNewElementVersions();
        /// <summary>
        /// Takes a table shaped like the one PlcClassicNameHtTypeGuidHt returns.
        /// </summary>
        void ClearNotUniqueClassicNames(
            IDictionary<
                string,
                IDictionary<
                    string,
                    Guid>> plcClassicNameHtTypeGuidHt);

        void WriteLibrarySummary(XmlWriter writer, Dictionary<Guid, Guid> libGuidGenGuidHt, List<string> metaListInSysLib);
        void WriteOptimizedContent(XmlTextWriter writer);
    }
}
