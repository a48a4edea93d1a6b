/*
 * Answers questions about a generic instruction's XML description for one controller target: which
 * compilers it uses, its ENO flags, the data types allowed for its template parameters, its
 * template operations and its cardinalities. Most queries fetch the target node through
 * GetTargetNode and walk its child entries. FilterCodeBlock narrows the entries to one code block,
 * resolving an absolute name such as FC126 through the project library. IsRightPrivateCompiler
 * keeps only entries for the selected compiler. The typed selectors inside the surviving entries
 * are then read. Type lists are also checked against the controller's reachable data types and
 * cached per instance in an LRU cache keyed by every input.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Interfaces._ObjectService;
using Siemens.Welrator.Lang.API;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Block.Compiler.Internal.Library;
using Siemens.Welrator.Lang.Block.Compiler.Library;
using Siemens.Welrator.Lang.Documents.Internal.Infrastructure.Instructions;
using Siemens.Welrator.Lang.Documents.Internal.Utilities;
using Siemens.Welrator.Lang.Documents.Internal.Utilities.CompileUnits;
using Siemens.Welrator.Lang.Documents.LogicEnvironment;
using Siemens.Welrator.Lang.Instructions.Internal;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Errors;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Documents.LadderLogic;
using Siemens.Welrator.Lang.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.Internal;
using Siemens.Welrator.Lang.NamedValueTypes.Internal;
using Siemens.Welrator.Lang.NamedValueTypes.Interfaces;
using Siemens.Welrator.Lang.Platform.Internal;
using Siemens.Welrator.Lang.TypeSystem.DOLInternal;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.Tuples;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.DOLExternal.Values;
using Siemens.Welrator.PlcLanguages.Context;
using Siemens.Welrator.PlcLanguages.DataModel.Services;
using Siemens.Welrator.PlcLanguages.Documents;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Model.Services;
using Siemens.Welrator.PlcLanguages.Platform.Interfaces;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Public.Languages;
using Siemens.Welrator.PlcLanguages.Symbols.Internal;
using Siemens.Welrator.PlcLanguages.Utilities.Messages;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using IPLCInfo = Siemens.Welrator.PlcLanguages.Platform.Interfaces.IPLCInfo;
using TypeConverterExtensions = Siemens.Welrator.Lang.TypeSystem.DOLInternal.TypeConverterExtensions;

#endregion

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class PLCLibraryService :
        DlcBase,
        IPLCLibraryServicePrivate,
        IPLCLibraryServiceInternal,
        IPLCLibraryService,
        IPLCLibraryServiceInternalUpgrade,
        IBusinessLogicObjectFactory,
        IDeletingHook,
        ICoreHook,
        IDeleteHook
    {
        /// <summary>
        /// Nested map keyed first by controller target; each inner map pairs one core object with
        /// another core object.
        /// </summary>
        private readonly PEDictionary<ICoreObject, PEDictionary<ICoreObject, ICoreObject>> m_ControllerTargetLibraryCodeBlockProjLibElementHtHt = new PEDictionary<ICoreObject, PEDictionary<ICoreObject, ICoreObject>>();
        /// <summary>
        /// Per controller target, a set of integers; a HashSet-backed set would ignore duplicate
        /// numbers.
        /// </summary>
        private readonly PEDictionary<ICoreObject, ISet<int>> m_ControllerTargetBlockedNumbersHt = new PEDictionary<ICoreObject, ISet<int>>();
        /// <summary>
        /// Least-recently-used cache from a GUID to a parsed XML document, bounded at 50 entries so
        /// the least recently used documents are dropped first.
        /// </summary>
        private readonly PELeastRecentlyUsedCache<Guid, XmlDocument> m_VersionGuidPLCArrayHt = new PELeastRecentlyUsedCache<Guid, XmlDocument>(50);
        /// <summary>
        /// Result cache for GetTemplateParameterTypeValues, bounded at 500 entries. Lists are
        /// copied both when stored and when returned, so a caller that edits its result cannot
        /// change what later callers receive.
        /// </summary>
        private readonly PELeastRecentlyUsedCache<string, List<ISplSwType>> m_KeyReferenceListOperandSoftwareTypeHt = new PELeastRecentlyUsedCache<string, List<ISplSwType>>(500);

        /// <summary>
        /// Lazily yields the types listed under one TypeSelector node, so nothing is parsed or
        /// resolved until the caller enumerates. Any failure therefore surfaces inside the caller's
        /// foreach. Child elements other than SelectedTypes and AdvancedType are ignored.
        /// </summary>
        private static IEnumerable<ISplSwType> EnumerateSupportedOperands(XmlNode node, IPLCInfo plc)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "SelectedTypes":
                        // Tokens are separated by single spaces; each token, including an empty
                        // one left by a doubled space, is handed to ResolveType unchanged.
                        var types = childNode.InnerText.Split(' ');
                        foreach (var text in types)
                        {
                            var type = plc.ResolveType(text);
                            yield return type;
                        }
                        break;


                    case "AdvancedType":
                        // An advanced type is rebuilt from three attributes. A missing attribute
                        // fails on the Value access, and uint.Parse throws if DataTypeNumber is
                        // not an unsigned number.
                        var name = childNode.Attributes["DataTypeName"].Value;
                        var dataType = OperandTypeUtilites.AsOperandType(childNode.Attributes["DataType"].Value);
                        var dataTypeNumber = uint.Parse(childNode.Attributes["DataTypeNumber"].Value);
                        // The numeric type id is derived from the operand type class and the
                        // stored number, then wrapped together with the display name.
                        var rid = dataType.TypeToRid(dataTypeNumber);
                        var cachedType = SplTypes.GetCompatibilityWrapperFactory().CreateType(dataType, rid, name);
                        yield return cachedType;
                        break;
                }
            }
        }

        /// <summary>
        /// Verwendung im Ressourceneditor beim Aufbau der Drop-down-Listen für das unterstützte Compilerprofil 
        /// </summary>
        /// <param name="codeBlockName">Name des Bausteins, wird als Filter verwendet </param>
        /// <param name="genIf">GenericInterfaceData</param>
        /// <param name="versionGuid">VersionGuid des aufrufenden Projektes oder der Baustein-Bibliothek</param>
        /// <param name="controllerTarget">Target des aufrufenden Projektes oder der Baustein-Bibliothek</param>
        /// <returns>Liste mit gefilterten Compilerprofilbezeichnungen (Compilername)</returns>
        List<string> IPLCLibraryServiceInternal.GetTypeOfCompilerForCodeBlock(string codeBlockName, IGenericInterfaceData genIf, string versionGuid, ICoreObject controllerTarget)
        {
            // Returns at most one compiler name, taken from the first child entry that passes the
            // code block filter. The list is empty when there is no target node or no entry
            // passes.
            XmlNode node = GetTargetNode(genIf, controllerTarget);
            if (node == null)
            {
                return new List<string>();
            }

            List<string> compilerList = new List<string>();

            foreach (XmlNode childNode in node.ChildNodes)
            {
                // codeBlockName is passed by ref, so FilterCodeBlock may replace an absolute name
                // such as FC126 with the resolved project block's name. A null name lets the first
                // entry pass.
                if (FilterCodeBlock(childNode, ref codeBlockName, versionGuid, controllerTarget))
                {
                    XmlNodeList selectors = childNode.ChildNodes;

                    // Only the entry's first child decides. A PrivateCompilerSelector there
                    // supplies the compiler name through its Value attribute.
                    if (childNode.HasChildNodes && selectors[0].Name == "PrivateCompilerSelector")
                    {
                        compilerList.Add(selectors[0].Attributes["Value"].Value);
                        break;
                    }
                    else
                    {
                        // Entries without a private compiler selector belong to the default
                        // compiler, whose name is fixed here.
                        compilerList.Add("Siemens.Welrator.IECPL");     // C#-Compiler gibt es erst ab V19 daher hard coded
                        break;
                    }
                }
            }

            return compilerList;
        }


        /// <summary>
        /// Retrieves ENO setting from operand software types
        /// </summary>
        /// <param name="genIf">GenericInterfaceData of requesting part</param>
        /// <param name="controllerTarget">Target of requesting part</param>
        /// <returns>Do the operand software types support ENO?</returns>
        bool IPLCLibraryServiceInternal.GetEnEno(IGenericInterfaceData genIf, ICoreObject controllerTarget)
        {
            // A missing target node or a missing ENENO attribute both give false through the
            // null-conditional chain.
            var node = GetTargetNode(genIf, controllerTarget);
            var eneNoProperty = node?.Attributes["ENENO"];
            if (eneNoProperty == null)
            {
                return false;
            }

            // TryParse accepts "true" in any letter case. On unparsable text it leaves the out
            // value false, so a malformed attribute reads as no ENO support instead of throwing.
            Boolean.TryParse(eneNoProperty.Value, out var genericInstructionHasEnEnoSupport);
            return genericInstructionHasEnEnoSupport;
        }

        List<ISplSwType> IPLCLibraryServiceInternal.GetTemplateParameterTypes(IGenericInterfaceData genIf, string templateParameterName1, string templateParameterName2, string templateParameterTyp2, string filterCodeBlock, ICoreObject controllerTarget, string typeOfCompiler, ICoreObject libraryElement)
        {
            // Thin adapter: the version of the generic interface data is passed as the version
            // GUID string, the lookup is bound to the root libraries namespace, and the library
            // element is used as the instruction for the part check.
            var node = GetTargetNode(genIf, controllerTarget);
            if (node == null)
            {
                return new List<ISplSwType>();
            }

            return GetTemplateParameterTypeValues(node, templateParameterName1, templateParameterName2, templateParameterTyp2, filterCodeBlock, genIf.Version.ToString(), controllerTarget, typeOfCompiler, LibraryElementNamespace.RootLibraries, libraryElement);
        }

        // @Purpose: Diese Enumerable gibt die PLC-DataTypes zurück die dem Parameter templateParameterName1 entsprechen. Falls der templateParameterName2 nicht null ist müssen auch die verknüpften 
        //           PLC-DataTypes von templateParameterName2 zurückgegeben werden.
        //           Die Enumeration bezieht sich auf alle Operationen und Parameter die den angegebenen Filter-Bedingungen entsprechen. 
        //           Das Filtern der Einträge geschieht, indem man den Node-Baustein übergibt und ihn über Filterparameter einschränkt.

        //           Falls templateParameterName2 und templateParameterTyp2 übergeben werden müssen diese auch in der Iteration vorhanden sein falls eine Ausgabe über templateParameterName1 erwünscht ist


        private List<ISplSwType> GetTemplateParameterTypeValues(XmlNode node,
                                                                string templateParameterName1,
                                                                string templateParameterName2,
                                                                string templateParameterTyp2,
                                                                string filterCodeBlock,
                                                                string versionGuid,
                                                                ICoreObject controllerTarget,
                                                                string typeOfCompiler,
                                                                LibraryElementNamespace libraryElementNamespace,
                                                                ICoreObject instruction,
                                                                bool checkPart = true)
        {
            // Every result list starts with an Undef type, so callers always get at least one
            // entry. A node without children returns that lone entry without touching the cache.
            if (!node.HasChildNodes)
            {
                return new List<ISplSwType> { SplTypes.GetCompatibilityWrapperFactory().CreateType(TypeClass.Undef, 0, "Undef") };
            }

            // The target info supplies both the configuration identity used in the cache key and
            // the MDD service used to check operand types.
            var plc = (IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget);
            var configTypeInformation = plc.VersionInfo;
            // The key joins the configuration name and version with every filter argument, so a
            // change in configuration, compiler or namespace never reuses another result. A null
            // argument adds nothing to the text.
            var keyString = configTypeInformation.ConfigTypeName + "_$_" + configTypeInformation.ConfigTypeVersion + "_$_" + templateParameterName1 + "_$_" + templateParameterName2 + "_$_" + templateParameterTyp2 + "_$_" + filterCodeBlock + "_$_" + versionGuid + "_$_" + typeOfCompiler + "_$_" + libraryElementNamespace + "_$_" + checkPart; //Konfiguration und Compiler sind entscheidend!

            List<ISplSwType> listOfOperandSoftwareTypesCache;
            // On a hit a copy is returned, keeping the cached list isolated from the caller.
            if (m_KeyReferenceListOperandSoftwareTypeHt.TryGetValue(keyString, out listOfOperandSoftwareTypesCache))
            {
                return new List<ISplSwType>(listOfOperandSoftwareTypesCache);
            }

            var listOfOperandSoftwareTypes = new List<ISplSwType> { SplTypes.GetCompatibilityWrapperFactory().CreateType(TypeClass.Undef, 0, "Undef") };

            var iMddService = plc.MDD;

            // Shared across iterations by ref with CheckMddAttributesForPLCArray: the first flag
            // records that the part check already ran, the second holds its outcome, so the check
            // costs one lookup per run of entries with the same Code.
            var MDDAttributesCheckedSuccessfully = false;
            var mddAttributesCheckWasSomewhatSuccessful = false;
            string oldInstructionPart = null;

            foreach (XmlNode childNode in node.ChildNodes)
            {
                var templateParameterTyp2IsFound = false;
                List<ISplSwType> tmpListOfOperandSoftwareTypes = null;
                var instructionName = childNode.Attributes["Code"].Value;

                // The part check is tied to the instruction part, so it is reset whenever the Code
                // attribute differs from the previous entry's. Non-adjacent entries with the same
                // Code are checked again.
                if ((oldInstructionPart == null) || (!oldInstructionPart.Equals(instructionName)))
                {
                    MDDAttributesCheckedSuccessfully = false;
                }

                oldInstructionPart = (string)instructionName.Clone();

                // Childless entries are skipped. filterCodeBlock may be rewritten by the first
                // passing entry and stays rewritten for the remaining entries.
                if (childNode.HasChildNodes && FilterCodeBlock(childNode, ref filterCodeBlock, versionGuid, controllerTarget))
                {
                    XmlNodeList selectors = childNode.ChildNodes;

                    //  Wenn kein CodeBlock-Name angegeben: Prüfung, ob passender Compiler (im Unterschied zu Kompatibilität/Signatur (s.nL)) ist *immer* durchzuführen
                    var isMatchingCompilerState = IsRightPrivateCompilerState.TRUE;
                    // The compiler is checked when no code block filter is set or a compiler was
                    // named. A code block filter with no compiler relies on the filter alone.
                    if (filterCodeBlock == null || typeOfCompiler != null)
                    {
                        // GetCompiler can change typeOfCompiler by ref. If it comes back null, the
                        // result becomes the lone Undef entry regardless of entries already
                        // collected, and that is cached and returned at once.
                        GetCompiler(ref typeOfCompiler, node);
                        if ((typeOfCompiler == null)) // Entweder keiner gesetzt, oder es gibt keinen weiteren passenden Compiler => ist dann UNDFINIERT
                        {
                            listOfOperandSoftwareTypes = new List<ISplSwType> { SplTypes.GetCompatibilityWrapperFactory().CreateType(TypeClass.Undef, 0, "Undef") };
                            m_KeyReferenceListOperandSoftwareTypeHt.Add(keyString, new List<ISplSwType>(listOfOperandSoftwareTypes));
                            return listOfOperandSoftwareTypes;
                        }
                        isMatchingCompilerState = IsRightPrivateCompiler(selectors, typeOfCompiler);
                    }
                    // Only TRUE continues. TRUE_NO_OTHER_TEMPLATES marks an entry whose only child
                    // is the compiler selector, so it has nothing to read either.
                    if (isMatchingCompilerState != IsRightPrivateCompilerState.TRUE)
                    {
                        continue;
                    }

                    foreach (XmlNode selectorNode in selectors)
                    {
                        if (selectorNode.Name == "TypeSelector")
                        {
                            // A TypeSelector whose Name equals both parameter names is only
                            // treated as the first, because the else-if branch is never reached
                            // for it.
                            var attributesValue = selectorNode.Attributes["Name"].Value;

                            if (attributesValue == templateParameterName1)
                            {
                                tmpListOfOperandSoftwareTypes = new List<ISplSwType>();

                                var supportedOperands = EnumerateSupportedOperands(selectorNode, plc);
                                foreach (var type in supportedOperands)
                                {
                                    // Prüfung der Namen auf die MDD-Attributes

                                    if (CheckMddAttributesForPLCArray(iMddService,
                                                                      type.TypeClass.AsString(
                                                                          providingCaseSensible: true),
                                                                      instruction, instructionName, controllerTarget,
                                                                      checkPart,
                                                                      ref MDDAttributesCheckedSuccessfully,
                                                                      ref mddAttributesCheckWasSomewhatSuccessful))
                                    {
                                        // Without a second parameter, accepted types go straight
                                        // into the result without duplicates. Otherwise they wait
                                        // in the per-entry list until the second parameter is
                                        // confirmed.
                                        if (templateParameterName2 == null)
                                        {
                                            if (!listOfOperandSoftwareTypes.Contains(type))
                                            {
                                                listOfOperandSoftwareTypes.Add(type);
                                            }
                                        }
                                        else
                                        {
                                            if (!tmpListOfOperandSoftwareTypes.Contains(type))
                                            {
                                                tmpListOfOperandSoftwareTypes.Add(type);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (attributesValue == templateParameterName2)
                            {
                                // The requested second type is resolved first, so the comparison
                                // below uses the controller's canonical type name, ignoring letter
                                // case.
                                string name = plc.ResolveType(templateParameterTyp2).Name;

                                var supportedOperands = EnumerateSupportedOperands(selectorNode, plc);
                                foreach (var type in supportedOperands)
                                {
                                    if (type.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        templateParameterTyp2IsFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Types of the first parameter are merged only when the same entry also offers the
                // requested second type. For example, an entry offering Int and Real for the first
                // parameter and Int for the second contributes Int and Real when the second type
                // is Int, and nothing when it is Bool.
                if (templateParameterTyp2IsFound && tmpListOfOperandSoftwareTypes != null)
                {
                    foreach (ISplSwType type in tmpListOfOperandSoftwareTypes)
                    {
                        if (!listOfOperandSoftwareTypes.Contains(type))
                        {
                            listOfOperandSoftwareTypes.Add(type);
                        }
                    }
                }
            }

            // The cache receives a copy while the caller gets the working list.
            m_KeyReferenceListOperandSoftwareTypeHt.Add(keyString, new List<ISplSwType>(listOfOperandSoftwareTypes));
            return listOfOperandSoftwareTypes;
        }

        public XmlNode GetReferenceNode(IGenericInterfaceData genIf, IList<string> paramName, IList<ISplSwType> paramType, IList<string> operationName, IList<string> operationType, string typeOfCompiler, ICoreObject controllerTarget)
        {
            // All four list arguments must be non-null. An empty paramType skips the type check
            // and goes straight to the search.
            if (paramName == null)
            {
                throw new ArgumentNullException("paramName");
            }
            if (paramType == null)
            {
                throw new ArgumentNullException("paramType");
            }
            if (operationName == null)
            {
                throw new ArgumentNullException("operationName");
            }
            if (operationType == null)
            {
                throw new ArgumentNullException("operationType");
            }

            // Every parameter type's class name, upper-cased with invariant culture, must be among
            // the controller's reachable data types. The first one that is not ends the lookup
            // with null before any XML is searched.
            var iMddService = ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).MDD;
            var definedAttributes = iMddService.EditAttributes.AllAndSysReachableDataTypes;
            foreach (var parType in paramType)
            {
                if (!definedAttributes.Contains(parType.TypeClass.AsString(providingCaseSensible: true).ToUpperInvariant()))
                {
                    return null;
                }
            }

            return GetReferenceNodeInternal(genIf, paramName, paramType, operationName, operationType, typeOfCompiler, controllerTarget);
        }

        private static string TemporaryFallBackRetrieverUntilAllProjectsPerformedARemoveAllLibraryElementsGetCompiler(XmlNode node)
        {
            // Fallback for nodes without a ContainedCompiler attribute: gathers compiler names
            // from the entries themselves, in first-seen order.
            List<string> typeOfCompilerList = new List<string>();
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.HasChildNodes)
                {
                    string compilerName;
                    // Same rule as the other lookups: the entry's first child names a private
                    // compiler, otherwise the default compiler applies.
                    if (childNode.ChildNodes[0].Name == "PrivateCompilerSelector")
                    {
                        compilerName = childNode.ChildNodes[0].Attributes["Value"].Value;
                    }
                    else
                    {
                        compilerName = "Siemens.Welrator.IECPL"; // C#-Compiler gibt es erst ab V19 daher hard coded
                    }

                    if (!typeOfCompilerList.Contains(compilerName))
                    {
                        typeOfCompilerList.Add(compilerName);
                    }
                }
                else // Support empty Scl files is situation since V19! 
                {
                    // Childless entries stand for empty sources and add the default compiler name
                    // without the duplicate check, so that name can appear more than once.
                    typeOfCompilerList.Add("Siemens.Welrator.IECPL");
                }
            }
            // Returned space-separated to match the format of the ContainedCompiler attribute. A
            // node with no entries yields an empty string.
            return String.Join(" ", typeOfCompilerList);
        }

        /// <summary>
        /// Prüft,ob der eingestellt Compliername dem des Block entspricht
        /// </summary>
        /// <param name="selectors"></param>
        /// <param name="typeOfCompiler"></param>
        /// <returns></returns>
        private static IsRightPrivateCompilerState IsRightPrivateCompiler(XmlNodeList selectors, string typeOfCompiler)
        {
            // Callers pass only entries that have children, so the first selector always exists. A
            // private compiler selector must name exactly the requested compiler, compared
            // ordinally.
            if ("PrivateCompilerSelector" == selectors[0].Name)
            {
                if (selectors[0].Attributes["Value"].Value != typeOfCompiler)
                {
                    return IsRightPrivateCompilerState.FALSE;
                }
                else if ((1) == selectors.Count)
                {
                    // The compiler matches but the entry holds nothing else, so callers skip it
                    // just like a mismatch.
                    return IsRightPrivateCompilerState.TRUE_NO_OTHER_TEMPLATES;
                }
            }
            else if ("Siemens.Welrator.IECPL" != typeOfCompiler)
            {
                // An entry without a private compiler selector belongs to the default compiler
                // only.
                return IsRightPrivateCompilerState.FALSE;
            }
            return IsRightPrivateCompilerState.TRUE;
        }

        int IPLCLibraryServiceInternal.GetTemplateCardinality(IGenericInterfaceData genIf, string templateCardinalityName, List<string> paramName, List<ISplSwType> paramType, IList<string> operationName, IList<string> operationType, string typeOfCompiler, ICoreObject controllerTarget)
        {
            // Unlike GetReferenceNode, the MDD type check is not applied before the search here.
            // -1 means no matching reference node.
            var node = GetReferenceNodeInternal(genIf, paramName, paramType, operationName, operationType, typeOfCompiler, controllerTarget);
            if (node == null)
            {
                return -1;
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Only CardinalitySelector children count; the first one whose Name matches
                // decides the result.
                if ("CardinalitySelector" != childNode.Name)
                {
                    continue;
                }

                // A CardinalitySelector lacking Name or Value makes the description unusable, so
                // it throws instead of guessing.
                var name = childNode.Attributes["Name"];
                if (name == null)
                {
                    throw new BlockLogicException("Error getting Name of OperandSelector child!");
                }
                var value = childNode.Attributes["Value"];
                if (value == null)
                {
                    throw new BlockLogicException("Error getting Value of OperandSelector child!");
                }

                if (templateCardinalityName == name.Value)
                {
                    byte byteValue;
                    // Cardinality is limited to 0 through 255. A value outside that range or not
                    // numeric, for example "300" or "-1", reads as 0.
                    if (!byte.TryParse(value.Value, out byteValue))
                    {
                        return 0;
                    }

                    return byteValue;
                }
            }

            // -1 also covers a node that has no matching CardinalitySelector.
            return -1;
        }


        bool IPLCLibraryServiceInternal.IsPartAvailableForPLC(ICoreObject instructionProxy, ICoreObject part, ICoreObject controllerTarget)
        {
            if (instructionProxy == null)
            {
                throw new ArgumentNullException("instructionProxy");
            }
            if (part == null)
            {
                throw new ArgumentNullException("part");
            }
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            // The part's original name is looked up under the controller's library family; any
            // reference node found means the part is available.
            var partAttr = part.GetAttributeSet<IGeneralBlockSourceData>();
            var xmlNode = GetReferenceNodeByName(instructionProxy, partAttr.OriginalPartName, LCSDefines.GetLibraryPLCFamily(controllerTarget));
            return (xmlNode != null);
        }

        // @Purpose: Prüfung, ob Code-Block im IECPL-StandardInstruction hinterlegt ist
        //           Rückgabewert gibt Auskunft darüber, ob die Prüfung geklappt hat und das Ergebnis. Ist die Prüfung nicht erfolgt, mit dem Flag isChecked wird dies kenntlich gemacht.
        //           Beim ersten Aufruf wird dann mit dem prüfenden Call in GetPartFromIECPLInstruction die MDD/GenIF- Datentypen geprüft.

        private bool CheckMddAttributesForPLCArray(IMDDService iMddService, string operandType, ICoreObject instruction, string partName, ICoreObject controllerTarget, bool checkPart, ref bool isChecked, ref bool checkResult)
        {
            // Operand names are compared upper-cased with invariant culture against the reachable
            // data types. Without an instruction nothing is accepted.
            operandType = operandType.ToUpperInvariant();
            if ((instruction != null) && (iMddService.EditAttributes.AllAndSysReachableDataTypes.Contains(operandType)))
            {
                // With checkPart false only the data type must be reachable.
                if (checkPart)
                {
                    // The part lookup is independent of the operand type, so it runs once per
                    // reset of isChecked. Later calls reuse checkResult through the ref arguments.
                    if (!isChecked)
                    {
                        isChecked = true;
                        if (GetPartFromIECPLInstruction(instruction, partName, controllerTarget, false) == null)
                        {
                            checkResult = false;
                            return false;
                        }
                        checkResult = true;
                        return true;

                    }
                    // The type itself was still checked above on this call; only the part check is
                    // reused.
                    return checkResult;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Liefert Auskunft, ob ENO des Bausteins deaktivierbar ist
        /// </summary>
        /// <param name="genIf">GenericInterfaceData</param>
        /// <param name="controllerTarget">Target des Codebausteins</param>
        /// <returns></returns>
        bool IPLCLibraryServiceInternal.GetIsEnoDeactivateableFromPLCArray(IGenericInterfaceData genIf, ICoreObject controllerTarget)
        {
            // genIf must be non-null; a missing target node or DeactENO attribute gives false.
            if (genIf == null)
            {
                throw new ArgumentNullException("genIf");
            }

            XmlNode xmlNode = GetTargetNode(genIf, controllerTarget);
            var deactEnoAttribute = xmlNode?.Attributes["DeactENO"];
            // Boolean.Parse throws FormatException on text other than true or false in any letter
            // case, unlike the TryParse used for ENENO.
            return (deactEnoAttribute != null) && Boolean.Parse(deactEnoAttribute.Value);
        }

        List<string> IPLCLibraryServiceInternal.GetTemplateOperations(IGenericInterfaceData genIf, string templateOperationName, string codeBlockName, string typeOfCompiler, string versionGuid, ICoreObject controllerTarget)
        {
            // Collects the distinct operation names, in first-seen order, offered under the named
            // OperationSelector of every entry passing the filters. The result is not cached.
            XmlNode xmlNode = GetTargetNode(genIf, controllerTarget);
            if (xmlNode == null)
            {
                return new List<string>();
            }

            var retValue = new List<string>();

            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                if (childNode.HasChildNodes && FilterCodeBlock(childNode, ref codeBlockName, versionGuid, controllerTarget))
                {
                    XmlNodeList selectors = childNode.ChildNodes;
                    //  Es ist immer die Compilerzugehörigkeit zu prüfen !
                    var isMatchingCompilerState = IsRightPrivateCompilerState.TRUE;
                    // The compiler is checked only when no code block filter is set. A null name
                    // is never rewritten by FilterCodeBlock, so this test stays meaningful after
                    // the filter call.
                    if (codeBlockName == null)
                    {
                        var compiler = GetCompiler(ref typeOfCompiler, xmlNode);
                        // When no compiler can be settled, operations collected from earlier
                        // entries are dropped and an empty list is returned.
                        if ((typeOfCompiler == null)) // Entweder keiner gesetzt, oder es gibt keinen weiteren passenden Compiler => ist dann UNDEFINIERT
                        {
                            return new List<string>();
                        }

                        isMatchingCompilerState = IsRightPrivateCompiler(selectors, typeOfCompiler);
                    }
                    if (isMatchingCompilerState != IsRightPrivateCompilerState.TRUE)
                    {
                        continue;
                    }

                    foreach (XmlNode selectorNode in selectors)
                    {
                        if ("OperationSelector" == selectorNode.Name)
                        {
                            var nameAttribute = selectorNode.Attributes["Name"];
                            var valueAttribute = selectorNode.Attributes["Value"];

                            // A selector without a Name attribute fails here on the Value access.
                            if (nameAttribute.Value == templateOperationName)
                            {
                                // Value holds operation names separated by single spaces.
                                var osNames = valueAttribute.Value.Split(' ');
                                foreach (var osName in osNames)
                                {
                                    if (!retValue.Contains(osName))
                                    {
                                        retValue.Add(osName);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// FC126 => 126
        /// </summary>
        /// <param name="filterCodeBlock"></param>
        /// <returns></returns>
        private static int GetNumberFromAbsoluteFilterCodeBlock(string filterCodeBlock, int prefixSignsToRemove)
        {
            // Example: "FC126" with two prefix characters removed leaves "126", giving 126. " 5"
            // is trimmed to 5, while "FB12a" fails to parse and gives -1.
            filterCodeBlock = filterCodeBlock.Remove(0, prefixSignsToRemove); // Entfernt "FC" od. "SFC" od. "SFB" od. "FB" 
            int number;
            if (!int.TryParse(filterCodeBlock.Trim(), out number))
            {
                number = -1;
            }
            return number;
        }

        /// <summary>
        /// return true wenn der Block für die jeweilige Filterung in Frage kommt, sonst false
        /// </summary>
        /// <param name="childNode"></param>
        /// <param name="filterCodeBlock"></param>
        /// <param name="controllerTarget"></param>
        /// <returns></returns>
        private bool FilterCodeBlock(XmlNode childNode, ref string filterCodeBlock, string versionGuid, ICoreObject controllerTarget)
        {
            // A null filter means no filtering. It is tested before the null check on childNode,
            // so a null node passes in that case.
            if (filterCodeBlock == null) //keine Filterung muß stattfinden
            {
                return true;
            }
            if (childNode == null)
            {
                throw new ArgumentNullException("childNode");
            }
            // -1 means the filter is not an absolute block name. The block class default is only
            // used once a prefix has matched and set a number.
            var codeblockNumber = -1;
            var filterCodeBlockBlockClass = BlockClass.Std_SFC;
            // Prefixes are matched ignoring case, and the prefix length removed matches the prefix
            // found.
            if (filterCodeBlock.StartsWith("SFC", StringComparison.OrdinalIgnoreCase))
            {
                filterCodeBlockBlockClass = BlockClass.Std_SFC;
                codeblockNumber = GetNumberFromAbsoluteFilterCodeBlock(filterCodeBlock, 3);
            }
            else if (filterCodeBlock.StartsWith("SFB", StringComparison.OrdinalIgnoreCase))
            {
                filterCodeBlockBlockClass = BlockClass.Std_SFB;
                codeblockNumber = GetNumberFromAbsoluteFilterCodeBlock(filterCodeBlock, 3);
            }
            else if (filterCodeBlock.StartsWith("FC", StringComparison.OrdinalIgnoreCase))
            {
                filterCodeBlockBlockClass = BlockClass.Std_FC;
                codeblockNumber = GetNumberFromAbsoluteFilterCodeBlock(filterCodeBlock, 2);
            }
            else if (filterCodeBlock.StartsWith("FB", StringComparison.OrdinalIgnoreCase))
            {
                filterCodeBlockBlockClass = BlockClass.Std_FB;
                codeblockNumber = GetNumberFromAbsoluteFilterCodeBlock(filterCodeBlock, 2);
            }

            if (-1 != codeblockNumber)
            {
                // Absolute names are resolved through the project library element named after the
                // version GUID. When that element or block is missing, the filter stays as given.
                var standardInstructionDocumentName = "VGUID:" + versionGuid;
                var libProjObject = FindLibElementInternal(standardInstructionDocumentName, controllerTarget, LibraryElementNamespace.ProjectLibrary);
                if (libProjObject != null)
                {
                    var projectBlock = GetPartFromIECPLInstruction(libProjObject, filterCodeBlockBlockClass, codeblockNumber, controllerTarget);
                    if (projectBlock != null)
                    {
                        // The filter is replaced with the block's name and, being passed by ref,
                        // the caller keeps the resolved name for its later entries.
                        filterCodeBlock = projectBlock.GetName();
                    }
                }
            }

            // The entry passes when any of its attributes, not only Code, equals the filter
            // exactly, with case-sensitive ordinal comparison.
            foreach (XmlAttribute attribute in childNode.Attributes)
            {
                if (attribute.Value == filterCodeBlock)
                {
                    return true;
                }
            }

            return false;
        }




        List<string> IPLCLibraryServiceInternal.GetPrivateCompiler(IGenericInterfaceData genIf, ICoreObject controllerTarget)
        {
            // Lists the private compilers of the target node, preferring its ContainedCompiler
            // attribute and otherwise deriving them from the entries. Empty when there is no
            // target node.
            XmlNode node = GetTargetNode(genIf, controllerTarget);
            if (node == null)
            {
                return new List<string>();
            }

            // @Purpose: Determine all private compiler
            // Attribute "ContainedCompiler" is needed to support Scl libraries without compiled block (e.g. instruction blocks are filter out)
            string compilerList = node.Attributes["ContainedCompiler"]?.Value ??
                /* TemporaryFallBackRetrieverUntilAllProjectsPerformedARemoveAllLibraryElements
                 * If no ContainedCompiler attribute exists. So we need to collect manually.
                 * Scenario: Older TIA projects contains block libraries without ContainedCompiler attribute.
                 */
                TemporaryFallBackRetrieverUntilAllProjectsPerformedARemoveAllLibraryElementsGetCompiler(node);

            // Splitting on single spaces: an empty compiler string yields a list with one empty
            // entry.
            var compiler = compilerList.Split(' ');

            return compiler.ToList();
        }

        /// <summary>
        /// Outcome of matching an entry against the requested compiler. Callers go on reading the
        /// entry only for TRUE.
        /// </summary>
        private enum IsRightPrivateCompilerState
        {
            TRUE = 0,
            FALSE = 1,
            /// <summary>
            /// The compiler matches, but the entry's only child is the compiler selector, so there
            /// are no template selectors to read.
            /// </summary>
            TRUE_NO_OTHER_TEMPLATES = 2,
        }
    }
}
