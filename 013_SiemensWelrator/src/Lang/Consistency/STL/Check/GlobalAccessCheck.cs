/*
 * Checks each global data-block access in a code block's networks against the block's stored debug
 * information, and logs every access whose data block number or bit offset does not match. The
 * constructor parses the debug XML once. It joins DataBlock entries (block number and bit offset,
 * keyed by a grandparent id) to MonitoringElement entries through debugValueRef, and groups the
 * results by compile unit id. Check then routes a compile unit by programming language to an SCL,
 * STL or FLD path. Each path resolves every recorded access, either directly from the ident
 * manager when the element's key carried a RefId, or by searching the unit's statement list, SCL
 * tree or FLD net for the element id. CheckGlobalAccess compares each resolved access and logs
 * mismatches. Accesses that cannot be resolved count as valid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Siemens.Automation.CommonServices.TextEditor;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.FLDiagram;
using Siemens.Welrator.Lang.FLDiagram.DOL.CompileCache.Network;
using Siemens.Welrator.Lang.FLDiagram.DOL.Consistency;
using Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface;
using Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.GateInterface;
using Siemens.Welrator.Lang.FLDiagram.DOL.PlusGenerator.Extension;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.ModelAccess.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface.MemoryLayout;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.Utilities;
using IFLDNet = Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface.IFLDNet;
using PinNames = Siemens.Welrator.PlcLanguages.BlockLogic.FLDiagram.PinNames;
using ProgrammingLanguage = Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage;

namespace Siemens.Welrator.Lang.Consistency.STL.Check
{
    internal class GlobalAccessCheck
    {
        private readonly Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.IIdentManagerExternal m_IdentManager;
        private readonly Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock m_Block;
        private readonly IBLCheckAndRepairLogger m_ErrorLogger;

        /// <summary>
        /// Keyed by the cuId attribute of each MonitoringElement's parent. It is filled only during
        /// construction, and a key exists only once an access has been added to it.
        /// </summary>
        private readonly IDictionary<int, IList<GlobalAccessInfo>> m_GlobalAccessInfos;
        private readonly IActionContext m_CheckAndRepairContext;

        public bool HasGlobalAccesses => m_GlobalAccessInfos.Count > 0;

        public GlobalAccessCheck(ICodeBlock block, IBLCheckAndRepairLogger errorLogger,
            IActionContext checkAndRepairContext)
        {
            m_GlobalAccessInfos = new Dictionary<int, IList<GlobalAccessInfo>>();
            m_Block = block;
            m_ErrorLogger = errorLogger;
            m_IdentManager = block.IdentManager;
            m_CheckAndRepairContext = checkAndRepairContext;
            // This runs last because ReadDebugInfo reads m_Block and m_ErrorLogger, so both must
            // already be assigned.
            ReadDebugInfo();
        }

        private void ReadDebugInfo()
        {
            var access = LoadableCodeBlockDataAccess.FromCodeBlock(m_Block.CoreObject);
            // When no loadable instance exists, nothing is read or logged, so the map stays empty
            // and Check returns true for every unit.
            if (access.InstanceExists)
            {
                var debugInformationBlob = access.ModelAccess.BlockDebugInformation;
                if (debugInformationBlob != null && debugInformationBlob.Length > 0)
                {
                    try
                    {
                        var debugInfoXmlDocument = debugInformationBlob.LoadAsXmlDocument();
                        // The DataBlock values are collected first so that each MonitoringElement
                        // can be joined to them by debugValueRef. Elements whose ref matches no
                        // DataBlock entry are skipped.
                        var globalAccessDebugValues = GetGlobalAccessDebugValues(debugInfoXmlDocument);
                        var monitoringElements =
                            debugInfoXmlDocument.GetElementsByTagName("MonitoringElement");
                        foreach (XmlNode node in monitoringElements)
                        {
                            var debugValueRef = int.Parse(node.Attributes["debugValueRef"].Value);
                            if (globalAccessDebugValues.TryGetValue(debugValueRef, out var debugValueInfo))
                            {
                                // Both ids come from the MonitoringElement's parent. The element
                                // id later becomes the UId that is searched for in the unit's
                                // statements, SCL tree or FLD net.
                                var elementId = int.Parse(node.ParentNode.Attributes["elementId"].Value);
                                var cuId = int.Parse(node.ParentNode.Attributes["cuId"].Value);
                                int? refId = default;
                                var isCallParameter = false;
                                var nodeAttr = node.Attributes["key"];
                                if (nodeAttr != null)
                                {
                                    var key = nodeAttr.Value;
                                    // A key naming OutValue or InValue marks a call parameter. For
                                    // call parameters, CheckGlobalAccessAbsOffset does not try the
                                    // timer and counter member offsets.
                                    isCallParameter = key.Contains("OutValue") || key.Contains("InValue");
                                    // For example, a key containing Index(RefId(-12)) gives refId
                                    // -12. When a RefId is present, the access is fetched straight
                                    // from the ident manager instead of being searched for by
                                    // element id.
                                    var refIdMatch = System.Text.RegularExpressions.Regex.Match(nodeAttr.Value,
                                        @"Index\(RefId\((-?\d+)\)\)");
                                    if (refIdMatch.Success)
                                    {
                                        refId = int.Parse(refIdMatch.Groups[1].Value);
                                    }
                                }

                                AddGlobalAccessInfo(cuId,
                                    new GlobalAccessInfo(debugValueInfo, elementId, refId, isCallParameter));
                            }
                        }
                    }
                    catch (XmlException e)
                    {
                        // An XmlException from loading or walking the document reports the check
                        // as not executed. Any entries added before the exception stay in the map.
                        m_ErrorLogger.LogGlobalAccessCheckNotExecuted(
                            "The DebugInformation has an Error.\r\n Details:" + e.Message);
                    }
                }
                else
                {
                    m_ErrorLogger.LogGlobalAccessCheckNotExecuted("No DebugInformation available.");
                }
            }
        }

        /// <summary>
        /// Returns true without checking when the unit has no recorded accesses or its language is
        /// not one of the listed cases. compileUnitNumber is used only when logging errors.
        /// </summary>
        public bool Check(ICompileUnitInternal compileUnit, int compileUnitNumber)
        {
            if (m_GlobalAccessInfos.ContainsKey(compileUnit.RefID))
            {
                switch (compileUnit.ProgrammingLanguage)
                {
                    case ProgrammingLanguage.SCL:
                        return CheckSclNetwork(compileUnit, compileUnitNumber);
                    case ProgrammingLanguage.STL:
                    case ProgrammingLanguage.F_STL:
                        return CheckStlNetwork(compileUnit, compileUnitNumber);
                    case ProgrammingLanguage.LAD:
                    case ProgrammingLanguage.FBD:
                    case ProgrammingLanguage.F_LAD:
                    case ProgrammingLanguage.F_FBD:
                        return CheckFldNetwork(compileUnit, compileUnitNumber);
                }
            }

            return true;
        }

        private bool CheckStlNetwork(ICompileUnitInternal compileUnit, int compileUnitNumber)
        {
            var m_Valid = true;

            // The compiler is created once per unit, and its StatementArray is searched only for
            // accesses that carry no RefId.
            var stlCompiler = compileUnit.CreateAwlCompiler(false);
            stlCompiler.SetXml(false, false, false, true, false);
            foreach (var globalAccessInfo in m_GlobalAccessInfos[compileUnit.RefID])
            {
                IGlobalAccess globalAccess;
                if (globalAccessInfo.RefId != null)
                {
                    // The as cast gives null when the ident is not a global access, and
                    // CheckGlobalAccess then treats that access as valid.
                    globalAccess = m_IdentManager.Get(globalAccessInfo.RefId.Value) as IGlobalAccess;
                }
                else
                {
                    globalAccess =
                        GetGlobalAccessFromStatementList(stlCompiler.StatementArray, globalAccessInfo);
                }

                // CheckGlobalAccess is evaluated before m_Valid, so the && never skips it. Every
                // access is therefore checked and logged, even after an earlier failure.
                m_Valid = CheckGlobalAccess(compileUnitNumber, globalAccess, globalAccessInfo) && m_Valid;
            }

            return m_Valid;
        }

        /// <summary>
        /// Fails when the offset check fails or the access's DB number differs from the debug block
        /// number. For example, an access to DB 5 whose debug entry names block 7 is logged and
        /// returns false even if the offsets agree. The logged offset is 0 when none was computed,
        /// which happens for accesses whose offset was not compared.
        /// </summary>
        private bool CheckGlobalAccess(int compileUnitNumber, IGlobalAccess globalAccess,
            GlobalAccessInfo globalAccessInfo, IFLDNet fldNet = null)
        {
            if (globalAccess != null)
            {
                var validAbsOffset =
                    CheckGlobalAccessAbsOffset(globalAccess, globalAccessInfo, out var offsetInternalDb);
                if (!validAbsOffset || globalAccess.DBNumber != globalAccessInfo.DebugValueInfo.BlockNumber)
                {
                    m_ErrorLogger.LogGlobalAccessCheckError(globalAccess.Display(), compileUnitNumber,
                        globalAccess.DBNumber, offsetInternalDb ?? 0, globalAccessInfo.DebugValueInfo.BlockNumber,
                        globalAccessInfo.DebugValueInfo.BitOffset);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Offsets are compared only when HasIndex is None or Write. Any other indexing returns
        /// true and leaves offset null, so only the DB number is compared for those accesses.
        /// </summary>
        private static bool CheckGlobalAccessAbsOffset(IGlobalAccess globalAccess, GlobalAccessInfo globalAccessInfo, out uint? offset)
        {
            offset = null;
            if (globalAccess.HasIndex == HasIndex.Write || globalAccess.HasIndex == HasIndex.None)
            {
                offset = globalAccess.GetFixedTotalOffset();
                if (offset != globalAccessInfo.DebugValueInfo.BitOffset)
                {
                    // For IEC timers and counters that are not call parameters, the debug offset
                    // is also accepted at a member inside the instance. For example, with a fixed
                    // offset of 800 and a debug offset of 832, the check passes if ET (timers) or
                    // CV (counters), Q or PT has relative offset 32.
                    if (globalAccess.Type.TypeClass.IsIecTimerOrCounter() && !globalAccessInfo.IsCallParameter)
                    {
                        var memberOffset = GetMemberOffset(globalAccess, globalAccess.Type.TypeClass.IsIECTimer()
                            ? "ET"
                            : "CV");
                        if (memberOffset + offset == globalAccessInfo.DebugValueInfo.BitOffset)
                        {
                            return true;
                        }

                        memberOffset = GetMemberOffset(globalAccess, "Q");
                        if (memberOffset + offset == globalAccessInfo.DebugValueInfo.BitOffset)
                        {
                            return true;
                        }

                        // A member that is not found gives 0. That makes the sum equal the
                        // already-unequal fixed offset, so a missing PT on a counter simply fails
                        // this comparison.
                        memberOffset = GetMemberOffset(globalAccess, "PT");
                        if (memberOffset + offset == globalAccessInfo.DebugValueInfo.BitOffset)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks only at direct children, by exact name. The result is 0 when the member has no
        /// children or no child matches.
        /// </summary>
        private static uint GetMemberOffset(IGlobalAccess globalAccess, string memberName)
        {
            var child = globalAccess.GetMember().Children?.FirstOrDefault(
                member => member.Name == memberName);
            var offset = (uint) 0;
            if (child != null)
            {
                offset += (uint) child.MemoryLayout.Member.GetRelativeOffset(MemoryLayoutKind.Plc);
            }

            return offset;
        }

        /// <summary>
        /// Scans statements in order and returns the first operand whose UId equals the element id.
        /// For calls, it walks the actual parameters 1 to ParaNum (1-based). For other statements,
        /// it looks only at the first two operands. The result is null when nothing matches or the
        /// operand is not a global access.
        /// </summary>
        private IGlobalAccess GetGlobalAccessFromStatementList(List<IBaseStatement> statementArray,
            GlobalAccessInfo globalAccessInfo)
        {
            foreach (var statement in statementArray)
            {
                if (statement.CallInfo != null)
                {
                    for (var i = 1; i <= statement.CallInfo.ParaNum; i++)
                    {
                        var actPara = statement.CallInfo.GetActPara(i);
                        if (actPara != null && actPara.UId == globalAccessInfo.UId)
                        {
                            return actPara.Operand as IGlobalAccess;
                        }
                    }
                }
                else
                {
                    if (statement.Operands[0] != null && statement.Operands[0].UId == globalAccessInfo.UId)
                    {
                        return statement.Operands[0]?.Operand as IGlobalAccess;
                    }

                    if (statement.Operands[1] != null && statement.Operands[1].UId == globalAccessInfo.UId)
                    {
                        return statement.Operands[1]?.Operand as IGlobalAccess;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The SCL logic instance is released in the finally block, so it is freed even when
        /// resolving or checking an access throws.
        /// </summary>
        private bool CheckSclNetwork(ICompileUnit compileUnit, int compileUnitNumber)
        {
            var m_Valid = true;

            ISclLogicInstance sclLogic = null;
            try
            {
                sclLogic = SCLInstanceProvider.CreateSclLogicInstance(compileUnit, true, true);
                foreach (var globalAccessInfo in m_GlobalAccessInfos[compileUnit.RefID])
                {
                    IGlobalAccess globalAccess;
                    if (globalAccessInfo.RefId != null)
                    {
                        globalAccess = m_IdentManager.Get(globalAccessInfo.RefId.Value) as IGlobalAccess;
                    }
                    else
                    {
                        globalAccess = GetGlobalAccessFromSclTree(sclLogic, globalAccessInfo);
                    }

                    m_Valid = CheckGlobalAccess(compileUnitNumber, globalAccess, globalAccessInfo) && m_Valid;
                }
            }
            finally
            {
                sclLogic?.Release();
            }

            return m_Valid;
        }

        private static IGlobalAccess GetGlobalAccessFromSclTree(ISclLogicInstance sclLogic,
            GlobalAccessInfo globalAccessInfo)
        {
            // The null-conditional chain gives null when no node has this UId, or when the node
            // lacks a symbol, compile info or ident.
            return ((ISCLNode) sclLogic.Tree.GetNodeFromUID(globalAccessInfo.UId, null, false))?.Symbol?.CompileInfo?.Ident as
                IGlobalAccess;
        }

        /// <summary>
        /// Uses the context's cached network when one exists; otherwise it builds a net and reads
        /// its XML from the compile unit. If that fails, the unit is reported valid without any
        /// check.
        /// </summary>
        private bool CheckFldNetwork(ICompileUnit compileUnit, int compileUnitNumber)
        {
            var m_Valid = true;

            IFLDNet net = null;
            var cache = m_CheckAndRepairContext.GetConsistencyCheckNetworkCache(compileUnit);
            if (cache != null)
            {
                if (!cache.TryGetOrCreateNetAndReadXML(ref net, null, null))
                {
                    net = null;
                }
            }
            else
            {
                net = new Lang.FLDiagram.Net(compileUnit, default(ProgrammingLanguage), null, null);
                if (!net.Serialization.TryReadXmlFromCompileUnit().Success)
                {
                    net = null;
                }
            }

            if (net != null)
            {
                m_Valid = CheckFldNetwork(compileUnitNumber, net);
            }

            return m_Valid;
        }

        /// <summary>
        /// Accesses are looked up under the net's own compile unit RefID, which the overload above
        /// obtained from the unit being checked.
        /// </summary>
        private bool CheckFldNetwork(int compileUnitNumber, IFLDNet net)
        {
            var m_Valid = true;

            foreach (var globalAccessInfo in m_GlobalAccessInfos[net.Dependency.CompileUnit.RefID])
            {
                IGlobalAccess globalAccess;
                if (globalAccessInfo.RefId != null)
                {
                    globalAccess = m_IdentManager.Get(globalAccessInfo.RefId.Value) as IGlobalAccess;
                }
                else
                {
                    globalAccess = GetGlobalAccessFromFldNet(net, globalAccessInfo);
                }

                m_Valid = CheckGlobalAccess(compileUnitNumber, globalAccess, globalAccessInfo, net) && m_Valid;
            }

            return m_Valid;
        }

        /// <summary>
        /// Creates the list on the first access for a unit. Duplicate infos are kept, so each one
        /// is checked and logged separately.
        /// </summary>
        private void AddGlobalAccessInfo(int cuId, GlobalAccessInfo globalAccessInfo)
        {
            if (!m_GlobalAccessInfos.ContainsKey(cuId))
            {
                m_GlobalAccessInfos.Add(cuId, new List<GlobalAccessInfo>());
            }

            m_GlobalAccessInfos[cuId].Add(globalAccessInfo);
        }

        /// <summary>
        /// Pairs one monitored element with its debug value. UId holds the parent's elementId, and
        /// RefId is null when the key had no RefId.
        /// </summary>
        private class GlobalAccessInfo
        {
            public GlobalAccessInfo(DebugValueInfo debugValueInfo, int uid, int? refId, bool isCallParameter = false)
            {
                DebugValueInfo = debugValueInfo;
                RefId = refId;
                IsCallParameter = isCallParameter;
                UId = uid;
            }

            public DebugValueInfo DebugValueInfo { get; }
            public int UId { get; }
            public int? RefId { get; }
            public bool IsCallParameter { get; }
        }

        /// <summary>
        /// Holds the expected data block number and bit offset read from one DataBlock node.
        /// </summary>
        private class DebugValueInfo
        {
            public int BlockNumber { get; }
            public int BitOffset { get; }

            public DebugValueInfo(int blockNumber, int bitOffset)
            {
                BlockNumber = blockNumber;
                BitOffset = bitOffset;
            }
        }

        private static IGlobalAccess GetGlobalAccessFromFldNet(IFLDNet net, GlobalAccessInfo globalAccessInfo)
        {
            return GetGlobalAccessReferenceFromFldNet(net, globalAccessInfo)?.Ident as IGlobalAccess;
        }

        /// <summary>
        /// Looks the UId up in References first, then in Wires, then in Parts, where it takes the
        /// part's wire on pin RT. Because of the else-if, Parts is searched only when the Wires
        /// lookup fails. part stays null unless it came from Parts.
        /// </summary>
        private static IFLDReference GetGlobalAccessReferenceFromFldNet(IFLDNet net,
            GlobalAccessInfo globalAccessInfo)
        {
            IFLDWire wire = null;
            IFLDPart part = null;
            net.References.TryGetValue(globalAccessInfo.UId, out var reference);

            if (reference == null && net.Wires.TryGetValue(globalAccessInfo.UId, out wire))
            {
                reference = wire?.GetReference();
            }
            else if (reference == null && net.Parts.TryGetValue(globalAccessInfo.UId, out part) && part != null &&
                     part.AccessHelper.TryGetWire(PinNames.RT, ref wire))
            {
                reference = wire?.GetReference();
            }

            // Even when a reference is found, it is dropped for trigger boxes and ENO-disabled
            // increment boxes, which makes the access unresolved and therefore valid.
            if (!IsCheckPossible(part, wire, reference))
            {
                return null;
            }

            return reference;
        }

        /// <summary>
        /// Returns false, meaning skip the check, when the reference sits on the OO pin of a SETBF
        /// or RESETBF part, or when the part is an INC_BIT or INC_WORD box with DisableENO set.
        /// </summary>
        private static bool IsCheckPossible(IFLDPart part, IFLDWire wire, IFLDReference reference)
        {
            if (CheckForFldTriggerBox(reference))
            {
                return false;
            }

            if (CheckForIncBox(part))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only parts found through the Parts lookup reach this test, because wires and references
        /// leave part null.
        /// </summary>
        private static bool CheckForIncBox(IFLDPart part)
        {
            if (part != null && part.DisableENO)
                if (part.Gate.Type == GateTypeInternal.INC_BIT || part.Gate.Type == GateTypeInternal.INC_WORD)
                {
                    return true;
                }

            return false;
        }

        private static bool CheckForFldTriggerBox(IFLDReference fldReference)
        {
            // The reference's owning part decides the outcome. A reference with no part, or a null
            // reference, returns false.
            var part = fldReference?.GetPart();
            if (part != null)
            {
                if (part.Gate.Type == GateTypeInternal.SETBF || part.Gate.Type == GateTypeInternal.RESETBF)
                {
                    if (fldReference.GetPartPin().PinName == PinNames.OO)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads blockNumber and bitOffset from each DataBlock element and keys them by the id
        /// attribute two levels up. A repeated id makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private static IDictionary<int, DebugValueInfo> GetGlobalAccessDebugValues(XmlDocument debugInfo)
        {
            var globalAccessDebugValues = new Dictionary<int, DebugValueInfo>();
            var dbNodes = debugInfo.GetElementsByTagName("DataBlock");
            foreach (XmlNode node in dbNodes)
            {
                var blockNumberValue = int.Parse(node.Attributes["blockNumber"].Value);
                var bitOffsetValue = int.Parse(node.Attributes["bitOffset"].Value);
                var id = int.Parse(node.ParentNode.ParentNode.Attributes["id"].Value);
                globalAccessDebugValues.Add(id, new DebugValueInfo(blockNumberValue, bitOffsetValue));
            }

            return globalAccessDebugValues;
        }
    }
}
