/*
 * Resolves PLC library elements for a controller target and builds the filtered element palette
 * trees shown for them. Tree building walks the resource manager's palette, folder and element
 * nodes, and calls the filter callbacks and the MDD requirement checks for each element. Each
 * lookup, whether by type guid, version guid, name, block class and number, or part information,
 * first settles a version guid through LibraryVersionService. It then calls GetLibObject, which
 * checks the MDD requirements and then reads the per-version object cache or loads the object from
 * the library. Attach must run before anything that touches the working context, and
 * ReloadLibraryContent resets both object caches. Versions chosen for a target can be frozen back
 * into the version service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.Interfaces;
using Siemens.Welrator.Lang.SwTarget.Internal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.LibraryService;
using Siemens.Welrator.PlcLanguages.ResourceServices.Internal;
using Siemens.Welrator.PlcLanguages.PLInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    #region LibraryContentService

    ////////////////////////////////////////////////////////////////////////////////
    //                              LibraryContentService                          //
    ////////////////////////////////////////////////////////////////////////////////
    internal sealed class LibraryContentService : IDlc, ILibraryContentServiceInternal, ILibraryContentService
    {
        /// <summary>
        /// Raised only by FireProjectProfileChangedEvent, which passes the controller target and
        /// the notification flag to every subscriber.
        /// </summary>
        public event EventHandler<ProjectProfileChangedEventArgs> ProjectProfileChangedEvent;
        
        /// <summary>
        /// The null-conditional invoke makes this a no-op when nobody has subscribed, so callers
        /// can fire it without checking.
        /// </summary>
        public void FireProjectProfileChangedEvent(ICoreObject controllerTarget, bool doNotification)
        {
            ProjectProfileChangedEvent?.Invoke(this, new ProjectProfileChangedEventArgs(controllerTarget, doNotification));
        }
        
        #region IDlc-Members
        
        /// <summary>
        /// Stores the working context that the lazy LibraryVersionService lookup, the unprofiled
        /// resource manager and the Library-scope check in FindTypeByVersionGuid all read. It must
        /// run before any of those, and a null context is rejected at once instead of failing
        /// later.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }
            
            m_WorkingContext = workingContext;
            
            return true;
        }
        
        void IDlc.PostAttach()
        {
        }
        
        void IDlc.PreDetach()
        {
        }
        
        /// <summary>
        /// Drops the version service, both object caches and the working context, and unloads the
        /// unprofiled resource manager if one was created. After this, the cache methods need
        /// ReloadLibraryContent to recreate their caches before they work again.
        /// </summary>
        void IDlc.Detach()
        {
            m_LibraryVersionService = null;
            m_UnprofiledLcsResourceManager?.Unload();
            m_UnprofiledLcsResourceManager = null;
            m_VersionGuidCoreObjHt = null;
            m_TypeObjNameHtPartHt = null;
            m_WorkingContext = null;
        }
        
        /// <summary>
        /// Returns null, so this service offers no clone for another working context.
        /// </summary>
        IDlc IDlc.Clone(Automation.Basics.IWorkingContext workingContext)
        {
            return null;
        }
        
        /// <summary>
        /// Unloading is never vetoed.
        /// </summary>
        PreDetachResults IDlc.CanUnload => PreDetachResults.OK;
        
        string IDlc.ClassName => GetType().FullName;
        
        IWorkingContext IDlc.WorkingContext => m_WorkingContext;
        #endregion IDlc-Members
        
        /// <summary>
        /// Both caches are replaced before the resource manager reloads its content. Objects
        /// resolved from the previous content therefore cannot be served from
        /// m_VersionGuidCoreObjHt or m_TypeObjNameHtPartHt afterwards.
        /// </summary>
        internal void ReloadLibraryContent(String file)
        {
            //m_VersionGuidCoreObjHt does not need a LRU cache because its size is always limited to the number of relevant objects.
            //So we still use a PEDictionary:
            m_VersionGuidCoreObjHt = new PEDictionary<Guid, ICoreObject>();
            // The outer cache keeps at most 25 library objects, and each holds its own name cache
            // of 20 entries, created in AddRefObjectToHash and GetRefObject.
            m_TypeObjNameHtPartHt = new PELeastRecentlyUsedCache<ICoreObject, PELeastRecentlyUsedCache<string, ICoreObject>>(25);
            LibraryContent.ReloadLibraryContent(file);
        }
        
        /// <summary>
        /// Combines every filter callback with the MDD checks into one display result. Any
        /// NotAllowed returns at once, CheckMDD is sticky once seen, and otherwise the result stays
        /// NeutralResult. With a null callback no checks run at all, so the element is shown as
        /// neutral. For example, if callback A returns NeutralResult and callback B returns
        /// CheckMDD, the result is CheckMDD unless an MDD check says NotAllowed.
        /// </summary>
        private static LCSFilterResults GetFilterElementResult(LCSDefines.FilterCallBack filterCallBack, GuiElementNode guiElementNode, IMDDService iMddService, string plc)
        {
            LCSFilterResults filterResult = LCSFilterResults.NeutralResult;
            
            if (filterCallBack != null)
            {
                // Each delegate in the invocation list is called separately, because invoking the
                // multicast delegate directly would only return the last subscriber's result.
                var listOfCallBacks = filterCallBack.GetInvocationList();
                foreach (var callBacks in listOfCallBacks)
                {
                    var callBack = (LCSDefines.FilterCallBack)callBacks;
                    LCSFilterResults result = callBack((IFilterElement)guiElementNode);
                    if (LCSFilterResults.NotAllowed == result)
                    {
                        return LCSFilterResults.NotAllowed;
                    }
                    else if (LCSFilterResults.CheckMDD == result)
                    {
                        filterResult = LCSFilterResults.CheckMDD;
                    }
                    
                    
                    // The MDD checks sit inside the callback loop, so they run once per callback.
                    // When the unprofiled tree passes no MDD service, only the callbacks decide.
                    if(iMddService != null)
                    {
                        // Reads the element's specifics for this PLC family; GetBasicTreeFolder
                        // only reaches this point for elements whose table holds an entry for plc.
                        result = CheckMddAttributes(((InternalElementNode)guiElementNode.InternalNodeProperty).PlcSpecificaHt[plc], iMddService);
                        if (LCSFilterResults.NotAllowed == result)
                        {
                            return LCSFilterResults.NotAllowed;
                        }
                        else if (LCSFilterResults.CheckMDD == result)
                        {
                            filterResult = LCSFilterResults.CheckMDD;
                        }
                        
                        // The instruction-specific check can only yield NotAllowed or
                        // NeutralResult, so in practice only its NotAllowed branch changes the
                        // outcome.
                        result = CheckMddAttributesInstructionSpecific(guiElementNode, iMddService);
                        if (LCSFilterResults.NotAllowed == result)
                        {
                            return LCSFilterResults.NotAllowed;
                        }
                        else if (LCSFilterResults.CheckMDD == result)
                        {
                            filterResult = LCSFilterResults.CheckMDD;
                        }
                    }
                }
            }
            return filterResult;
        }
        
        /// <summary>
        /// Hides one specific instruction type, wwwInstructionTypeGuid, when the compile attributes
        /// are an IMDDPlusServiceCompile reporting IsMarsPlc. Every other element, and every target
        /// without those compile attributes, gets NeutralResult.
        /// </summary>
        internal static LCSFilterResults CheckMddAttributesInstructionSpecific(IGuiElementNode guiElementNode, IMDDService iMddService)
        {
            if (guiElementNode.TypeGUID == wwwInstructionTypeGuid)
            {
                IMDDPlusServiceCompile editor = iMddService.CompileAttributes as IMDDPlusServiceCompile;
                if (editor != null)
                {
                    if (editor.IsMarsPlc)
                    {
                        return LCSFilterResults.NotAllowed;
                    }
                }
            }
            return LCSFilterResults.NeutralResult;
        }

        /// <summary>
        /// Runs the element's PLC requirements against the target's MDD in a fixed order and
        /// returns CheckMDD at the first unmet one, or NeutralResult when all pass. It never
        /// returns NotAllowed. It throws BlockLogicException for an unknown direct-access return
        /// code or relation. Int32.Parse throws FormatException for any number entry that is not
        /// numeric.
        /// </summary>
        internal static LCSFilterResults CheckMddAttributes(InternalElementPLCSpezifica plcSpecifica, IMDDService iMddService)
        {
            string sfbs;
            // The SFB entry is a space-separated list of numbers. For "4 5", both 4 and 5 must be
            // keys of SfbVersionDictionary unless they are listed in OptionalUsedSfBs, which
            // exempts them from the check.
            if (plcSpecifica.SpecificName.TryGetValue("SFB", out sfbs))
            {
                string[] sfbVp = sfbs.Split(' ');
                foreach (String spVs in sfbVp)
                {
                    if (plcSpecifica.OptionalUsedSfBs == null || !plcSpecifica.OptionalUsedSfBs.Contains(spVs))
                    {
                        if (!iMddService.EditAttributes.SfbVersionDictionary.ContainsKey(Int32.Parse(spVs)))
                        {
                            return LCSFilterResults.CheckMDD; //SFB not existent on plc
                        }
                    }
                }
            }

            // NeededSfBs maps an SFB number to a minimum version, both held as strings. For {"46":
            // "2"}, the check passes only if the dictionary has key 46 with a value of 2 or more,
            // so a version of 1 yields CheckMDD.
            if (plcSpecifica.NeededSfBs != null)
            {
                foreach (KeyValuePair<string, string> pair in plcSpecifica.NeededSfBs)
                {
                    if (plcSpecifica.OptionalUsedSfBs == null || !plcSpecifica.OptionalUsedSfBs.Contains(pair.Key))
                    {
                        if (!iMddService.EditAttributes.SfbVersionDictionary.ContainsKey(Int32.Parse(pair.Key))
                          || iMddService.EditAttributes.SfbVersionDictionary[Int32.Parse(pair.Key)] < Int32.Parse(pair.Value))
                        {
                            return LCSFilterResults.CheckMDD; //SFB not existent on plc
                        }
                    }
                }
            }

            // Same existence rule as the SFB list, applied to SFC numbers and
            // SfcVersionDictionary.
            string sfcs;
            if (plcSpecifica.SpecificName.TryGetValue("SFC", out sfcs))
            {
                string[] sfcV = sfcs.Split(' ');
                foreach (String srvS in sfcV)
                {
                    if (plcSpecifica.OptionalUsedSfCs == null || !plcSpecifica.OptionalUsedSfCs.Contains(srvS))
                    {
                        if (!iMddService.EditAttributes.SfcVersionDictionary.ContainsKey(Int32.Parse(srvS)))
                        {
                            return LCSFilterResults.CheckMDD; //SFC not existent on plc
                        }
                    }
                }
            }

            // Same minimum-version rule as NeededSfBs, applied to SFCs, again with optional SFCs
            // exempt.
            if (plcSpecifica.NeededSfCs != null)
            {
                foreach (KeyValuePair<string, string> pair in plcSpecifica.NeededSfCs)
                {
                    if (plcSpecifica.OptionalUsedSfCs == null || !plcSpecifica.OptionalUsedSfCs.Contains(pair.Key))
                    {
                        if (!iMddService.EditAttributes.SfcVersionDictionary.ContainsKey(Int32.Parse(pair.Key))
                            || iMddService.EditAttributes.SfcVersionDictionary[Int32.Parse(pair.Key)] < Int32.Parse(pair.Value))
                        {
                            return LCSFilterResults.CheckMDD; //SFC not existent on plc
                        }
                    }
                }
            }

            // The data type name is upper-cased before the lookup, so a match depends on
            // AllAndSysReachableDataTypes holding its names in upper case.
            if (plcSpecifica.NeededDataTypes != null)
            {
                foreach (string dataType in plcSpecifica.NeededDataTypes)
                {
                    if (!iMddService.EditAttributes.AllAndSysReachableDataTypes.Contains(dataType.ToUpperInvariant()))
                    {
                        return LCSFilterResults.CheckMDD;
                    }
                }
            }

            // SDT numbers are only checked when the edit attributes are an IMDDPlusServiceEdit;
            // for any other edit attributes the SDT requirements are not applied.
            string sdts;
            if (plcSpecifica.SpecificName.TryGetValue("SDT", out sdts))
            {
                IMDDPlusServiceEdit mddEditor = iMddService.EditAttributes as IMDDPlusServiceEdit;
                if (mddEditor != null)
                {
                    string[] sdtV = sdts.Split(' ');
                    foreach (String sdtVs in sdtV)
                    {
                        if (!mddEditor.SDTList.Contains(Int32.Parse(sdtVs)))
                        {
                            return LCSFilterResults.CheckMDD; //SDT not existent on plc
                        }
                    }
                }
            }

            // Same SDT rule for the NeededSdTs list, and it is likewise skipped without
            // IMDDPlusServiceEdit.
            if (plcSpecifica.NeededSdTs != null)
            {
                IMDDPlusServiceEdit mddEditor = iMddService.EditAttributes as IMDDPlusServiceEdit;
                if (mddEditor != null)
                {
                    foreach (string sdtV in plcSpecifica.NeededSdTs)
                    {
                        if (!mddEditor.SDTList.Contains(Int32.Parse(sdtV)))
                        {
                            return LCSFilterResults.CheckMDD; //SDT not existent on plc
                        }
                    }
                }
            }

            // Each FB number must lie inside FBRange, inclusive at both ends. With a range of 1 to
            // 100, "100" passes and "101" or "0" yields CheckMDD.
            string fBsS;
            if (plcSpecifica.SpecificName.TryGetValue("FB", out fBsS))
            {
                string[] fBsV = fBsS.Split(' ');
                foreach (String fBsVS in fBsV)
                {
                    if (Int32.Parse(fBsVS) > iMddService.EditAttributes.FBRange.MaxValue
                        || Int32.Parse(fBsVS) < iMddService.EditAttributes.FBRange.MinValue)
                    {
                        return LCSFilterResults.CheckMDD; //FB not existent or out of range on plc
                    }
                }
            }

            // Same inclusive range rule for FC numbers against FCRange.
            string fCsS;
            if (plcSpecifica.SpecificName.TryGetValue("FC", out fCsS))
            {
                string[] fCsV = fCsS.Split(' ');
                foreach (String fCsVS in fCsV)
                {
                    if (Int32.Parse(fCsVS) > iMddService.EditAttributes.FCRange.MaxValue
                        || Int32.Parse(fCsVS) < iMddService.EditAttributes.FCRange.MinValue)
                    {
                        return LCSFilterResults.CheckMDD; //FC not existent or out of range on plc
                    }
                }
            }

            // Each boolean feature must be readable and equal the required value. Unsupported
            // features count as unmet, and any other return code throws.
            if (plcSpecifica.NeededBooleanFeatures != null)
            {
                foreach (string key in plcSpecifica.NeededBooleanFeatures.Keys)
                {
                    bool value;
                    MDDDirectAccessResult mddReturnCode = iMddService.BooleanDirectAccess(key, out value);
                    switch (mddReturnCode)
                    {
                        case MDDDirectAccessResult.Success:
                            if (value != plcSpecifica.NeededBooleanFeatures[key])
                            {
                                return LCSFilterResults.CheckMDD;
                            }
                            break;

                        case MDDDirectAccessResult.Unsupported:
                            return LCSFilterResults.CheckMDD;

                        default:
                            throw new BlockLogicException(
                              "Unhandled return-code for BooleanDirectAccess: " + mddReturnCode.ToString());
                    }
                }
            }

            // Integer features compare the MDD value on the left with the required value on the
            // right. With relation GE and a required value of 3, an MDD value of 2 yields CheckMDD
            // and 3 passes. With LT and 3, a value of 3 already fails.
            if (plcSpecifica.NeededIntegerFeatures != null)
            {
                foreach (string key in plcSpecifica.NeededIntegerFeatures.Keys)
                {
                    int value;
                    MDDDirectAccessResult mddReturnCode = iMddService.IntegerDirectAccess(key, out value);
                    switch (mddReturnCode)
                    {
                        case MDDDirectAccessResult.Success:
                            {
                                switch (plcSpecifica.NeededIntegerFeatures[key].Relation)
                                {
                                    case "LT":
                                        if (value >= plcSpecifica.NeededIntegerFeatures[key].Value)
                                        {
                                            return LCSFilterResults.CheckMDD;
                                        }
                                        break;

                                    case "GT":
                                        if (value <= plcSpecifica.NeededIntegerFeatures[key].Value)
                                        {
                                            return LCSFilterResults.CheckMDD;
                                        }
                                        break;

                                    case "LE":
                                        if (value > plcSpecifica.NeededIntegerFeatures[key].Value)
                                        {
                                            return LCSFilterResults.CheckMDD;
                                        }
                                        break;

                                    case "GE":
                                        if (value < plcSpecifica.NeededIntegerFeatures[key].Value)
                                        {
                                            return LCSFilterResults.CheckMDD;
                                        }
                                        break;

                                    case "EQ":
                                        if (value != plcSpecifica.NeededIntegerFeatures[key].Value)
                                        {
                                            return LCSFilterResults.CheckMDD;
                                        }
                                        break;

                                    default:
                                        throw new BlockLogicException(
                                          "Unhandled relation for IntegerDirectAccess: " +
                                          plcSpecifica.NeededIntegerFeatures[key].Relation);
                                }
                            }
                            break;

                        case MDDDirectAccessResult.Unsupported:
                            return LCSFilterResults.CheckMDD;

                        default:
                            throw new BlockLogicException(
                              "Unhandled return-code for IntegerDirectAccess: " + mddReturnCode.ToString());
                    }
                }
            }

            //Attention since we don't know the version of the IMDDService object 
            if (1 < plcSpecifica.NeededLl)
            {
                // Language levels above 1 need compile attributes of the plus kind. For other
                // targets the requirement is only tolerated on UDT elements; any other element
                // throws and names its LDT entry in the message. With plus attributes, a needed
                // level above the target's LanguageLevel yields CheckMDD.
                IMDDPlusServiceCompile mddCompiler = iMddService.CompileAttributes as IMDDPlusServiceCompile;
                if (mddCompiler == null)
                {
                    if (!plcSpecifica.SpecificName.ContainsKey("UDT"))
                    {
                        string errMsg = "Attribut NeededLanguageLevel is not allowed for classic PLCs at instructions! Found at Element: '" + plcSpecifica.SpecificName["LDT"] + "'";
                        throw new BlockLogicException(errMsg);
                    }
                }
                else
                {
                    if (plcSpecifica.NeededLl > mddCompiler.LanguageLevel)
                    {
                        return LCSFilterResults.CheckMDD;
                    }

                }
            }
            // Every requirement present in the specifics was met.
            return LCSFilterResults.NeutralResult;
        }

        /// <summary>
        /// Wraps the element with its PLC and language specifics and runs the filters on it. The
        /// node is kept only for NeutralResult or CheckMDD, and that result is stored in
        /// DisplayState so the two cases can be told apart later.
        /// </summary>
        private static GuiElementNode AppendGuiElement(LCSDefines.FilterCallBack filterCallBack, InternalElementNode internalElementNode, InternalElementPLCSpezifica internalElementPLCSpezifica, InternalElementLangSpezifica internalElementLangSpezifica, IMDDService iMddService, string plc)
        {
            GuiElementNode guiElementNode = new GuiElementNode(internalElementNode, internalElementPLCSpezifica, internalElementLangSpezifica);
            LCSFilterResults filterResult = GetFilterElementResult(filterCallBack, guiElementNode, iMddService, plc);
            // NotAllowed, the only other value GetFilterElementResult returns, drops the element
            // by returning null.
            if (LCSFilterResults.NeutralResult == filterResult || LCSFilterResults.CheckMDD == filterResult)
            {
                guiElementNode.DisplayState = filterResult;
                return guiElementNode;
            }
            
            return null;
        }

        /// <summary>
        /// Mirrors one internal structure node into GUI nodes, recursing into sub-folders. A parent
        /// GUI node is created only when the first surviving descendant appears, so folders and
        /// groups with nothing left after filtering vanish, and null means the whole subtree was
        /// filtered out.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed with Mono (CR000007834)")]
        private static GuiStructureNode GetBasicTreeFolder(LCSDefines.FilterCallBack filterCallBack, InternalStructureNode internalStructureNode, IMDDService iMddService, string plc)
        {
            GuiStructureNode guiParentStructureNode = null;
            foreach (InternalNode guiInternalNode in internalStructureNode.InternalNodeList)
            {
                GuiStructureNode guiStructureNode = null;
                
                // A child structure is either a folder, which recurses, or a group of elements.
                // The group's children are cast to InternalElementNode by the foreach.
                if (guiInternalNode is InternalStructureNode)
                {
                    InternalStructureNode internalStructureNode2 = (InternalStructureNode)guiInternalNode;
                    if (internalStructureNode2.StructureType == LCSStructureTypes.Folder)
                    {
                        guiStructureNode = GetBasicTreeFolder(filterCallBack, internalStructureNode2, iMddService, plc);
                        if (guiStructureNode != null)
                        {
                            if (guiParentStructureNode == null)
                            {
                                guiParentStructureNode = new GuiStructureNode(internalStructureNode);
                            }
                            guiParentStructureNode.GuiNodeList.Add(guiStructureNode);
                        }
                    }
                    else
                    {
                        foreach (InternalElementNode internalElementNode in internalStructureNode2.InternalNodeList)
                        {
                            InternalElementPLCSpezifica internalElementPLCSpezifica;
                            // Elements that have no specifics for this PLC family are not offered
                            // at all.
                            if (internalElementNode.PlcSpecificaHt.TryGetValue(plc, out internalElementPLCSpezifica))
                            {
                                foreach (var languageKey in internalElementPLCSpezifica.LangSpezificaHt.Keys)
                                {
                                    // One GUI element is made per language entry, except entries
                                    // whose own EqualLangs list contains that same language key.
                                    if (internalElementPLCSpezifica.LangSpezificaHt[languageKey].EqualLangs == null ||
                                        !internalElementPLCSpezifica.LangSpezificaHt[languageKey].EqualLangs.Contains(languageKey))
                                    {
                                        GuiElementNode guiElementNode = AppendGuiElement(filterCallBack, internalElementNode, internalElementPLCSpezifica, internalElementPLCSpezifica.LangSpezificaHt[languageKey], iMddService, plc);
                                        if (guiElementNode != null)
                                        {
                                            if (guiParentStructureNode == null)
                                            {
                                                guiParentStructureNode = new GuiStructureNode(internalStructureNode);
                                            }
                                            // The group node is created and attached to the parent
                                            // once, at its first surviving element, so an empty
                                            // group never appears.
                                            if (guiStructureNode == null)
                                            {
                                                guiStructureNode = new GuiStructureNode(internalStructureNode2);
                                                guiParentStructureNode.GuiNodeList.Add(guiStructureNode);
                                            }
                                            guiStructureNode.GuiNodeList.Add(guiElementNode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An element placed directly under the folder goes straight into the parent
                    // node, with no group node between them.
                    InternalElementPLCSpezifica internalElementPLCSpezifica;
                    if (guiInternalNode is InternalElementNode && (guiInternalNode as InternalElementNode).PlcSpecificaHt.TryGetValue(plc, out internalElementPLCSpezifica))
                    {
                        foreach (string languageKey in internalElementPLCSpezifica.LangSpezificaHt.Keys)
                        {
                            if (internalElementPLCSpezifica.LangSpezificaHt[languageKey].EqualLangs == null ||
                                !internalElementPLCSpezifica.LangSpezificaHt[languageKey].EqualLangs.Contains(languageKey))
                            {
                                GuiElementNode guiElementNode = AppendGuiElement(filterCallBack, (guiInternalNode as InternalElementNode), internalElementPLCSpezifica, internalElementPLCSpezifica.LangSpezificaHt[languageKey], iMddService, plc);
                                if (guiElementNode != null)
                                {
                                    if (guiParentStructureNode == null)
                                    {
                                        guiParentStructureNode = new GuiStructureNode(internalStructureNode);
                                    }

                                    guiParentStructureNode.GuiNodeList.Add(guiElementNode);
                                }
                            }
                        }
                    }
                }
            }
            return guiParentStructureNode;
        }

        /// <summary>
        /// Builds the palette for a PLC family without a controller target. The unprofiled resource
        /// manager is created on first use and reused, and with no MDD service only the callbacks
        /// filter the elements.
        /// </summary>
        public IGuiNode[] GetUnprofiledBasicTree(LCSDefines.FilterCallBack filterCallBack, string libraryPlcFamily)
        {
            if (m_UnprofiledLcsResourceManager == null)
            {
                m_UnprofiledLcsResourceManager = new LcsResourceManager(m_WorkingContext, true);
            }

            return GetBasicTree(filterCallBack, null, libraryPlcFamily, m_UnprofiledLcsResourceManager);
        }

        /// <summary>
        /// Builds the profiled palette from the version service's resource manager. The PLC family
        /// and the MDD service are both taken from the controller target.
        /// </summary>
        public IGuiNode[] GetBasicTree(LCSDefines.FilterCallBack filterCallBack, ICoreObject controllerTarget)
        {
            return GetBasicTree(filterCallBack, controllerTarget, null, LibraryContent);
        }

        /// <summary>
        /// A non-null controllerTarget overrides the plc argument with the target's family and
        /// supplies the MDD service. Every direct child of a palette node is cast to
        /// InternalStructureNode. When nothing survives filtering, the result is an empty array,
        /// not null.
        /// </summary>
        public IGuiNode[] GetBasicTree(LCSDefines.FilterCallBack filterCallBack, ICoreObject controllerTarget, string plc, LcsResourceManager lcsResourceManager)
        {
            IMDDService iMddService = null;

            if (controllerTarget != null)
            {
                iMddService = IecplUtilities.GetTargetInfo(controllerTarget).MDD;
                plc = LCSDefines.GetLibraryPLCFamily(controllerTarget);
            }

            List<GuiStructureNode> guiStructureNodes = new List<GuiStructureNode>();
            foreach (InternalNode paletteInternalNode in lcsResourceManager.InternalPaletteNodeList)
            {
                foreach (InternalStructureNode internalStructureNode in paletteInternalNode.InternalNodeList)
                {
                    GuiStructureNode guiStructureNode = GetBasicTreeFolder(filterCallBack, internalStructureNode, iMddService, plc);
                    if (guiStructureNode != null)
                    {
                        guiStructureNodes.Add(guiStructureNode);
                    }
                }
            }
            return guiStructureNodes.ToArray();
        }

        /// <summary>
        /// Looks up, in the unprofiled content, the elements that derive from this version. Their
        /// version guids are returned without duplicates, since several nodes can carry the same
        /// version, and null is returned for an unknown version.
        /// </summary>
        public Guid[] GetDependantElementVersions(Guid versionGuid)
        {
            if (m_UnprofiledLcsResourceManager == null)
            {
                m_UnprofiledLcsResourceManager = new LcsResourceManager(m_WorkingContext, true);
            }

            List<InternalElementNode> internalElementNodes;

            if (m_UnprofiledLcsResourceManager.VersionGuidDerivesToVersionTypeGuidHt.TryGetValue(new PlcLibElementVersionId(versionGuid), out internalElementNodes))
            {
                return internalElementNodes.Select(c => (Guid)c.VersionGuid).Distinct().ToArray();
            }
            return null;
        }

        /// <summary>
        /// Returns the version guids this element version derives from, copied into a new array
        /// from the keys of its DerivedFromVersionTypeGuidHt. The result is null when the version
        /// is unknown or has no such table.
        /// </summary>
        public Guid[] GetNeededElementVersions(Guid versionGuid)
        {
            if (m_UnprofiledLcsResourceManager == null)
            {
                m_UnprofiledLcsResourceManager = new LcsResourceManager(m_WorkingContext, true);
            }

            InternalElementNode internalElementNode;
            if (m_UnprofiledLcsResourceManager.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionGuid, out internalElementNode))
            {
                if (internalElementNode.DerivedFromVersionTypeGuidHt != null)
                {
                    ICollection<Guid> versionVersionTypeGuids = internalElementNode.DerivedFromVersionTypeGuidHt.Keys;
                    Guid[] versionGuidCollection = new Guid[versionVersionTypeGuids.Count];
                    versionVersionTypeGuids.CopyTo(versionGuidCollection, 0);
                    return versionGuidCollection;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores part under objName in libObj's name cache, overwriting any earlier entry for that
        /// name. The outer entry is removed and added back rather than changed in place, and a new
        /// name cache of 20 is made for a library object that has none yet. This needs the caches
        /// created at construction or by ReloadLibraryContent.
        /// </summary>
        internal void AddRefObjectToHash(ICoreObject libObj, string objName, ICoreObject part)
        {
            PELeastRecentlyUsedCache<string, ICoreObject> objNameObjHt;
            if (m_TypeObjNameHtPartHt.TryGetValue(libObj, out objNameObjHt))
            {
                m_TypeObjNameHtPartHt.Remove(libObj);
                ICoreObject tmp;
                if (objNameObjHt.TryGetValue(objName, out tmp))
                {
                    objNameObjHt.Remove(objName);
                }
            }
            else
            {
                objNameObjHt = new PELeastRecentlyUsedCache<string, ICoreObject>(20);
            }
            objNameObjHt.Add(objName, part);
            m_TypeObjNameHtPartHt.Add(libObj, objNameObjHt);
        }
        /// <summary>
        /// Finds a part of a library object by name, using the name cache first. A cached part that
        /// is deleted or being deleted is evicted and the search runs again. Instruction proxies
        /// are searched through their DerivesTo links, and other objects through VisibleParts,
        /// bound links only. The result is null when objName is null, there are no linked objects,
        /// or nothing matches.
        /// </summary>
        internal ICoreObject GetRefObject(ICoreObject libObj, string objName)
        {

            bool foundHit = false;
            ICoreObject obj;
            PELeastRecentlyUsedCache<string, ICoreObject> objNameObjHt;
            if (m_TypeObjNameHtPartHt.TryGetValue(libObj, out objNameObjHt))
            {
                foundHit = true;
                if (objNameObjHt.TryGetValue(objName, out obj))
                {
                    // Remove deleted and deleting RefObjs from the cache
                    if (obj.IsDeleted || obj.IsDeleting)
                    {
                        // Only the stale name is evicted; the outer entry is put back so the other
                        // cached names of this library object remain.
                        objNameObjHt.Remove(objName);
                        m_TypeObjNameHtPartHt.Remove(libObj);
                        m_TypeObjNameHtPartHt.Add(libObj, objNameObjHt);
                    }
                    else
                    {
                        return obj;
                    }
                }
            }

            obj = null;

            bool isTypeRelevant = true;
            // SFC and SFB names are matched by block class and number instead of name. For
            // "SFB46", Remove(0, 3) leaves "46", so number is 46 and blockType is SyncFunctBlk. A
            // suffix that is not a number makes Int32.Parse throw.
            int number = -1; // only for: SFC, SFB
            BlockClass blockType = BlockClass.Unknown;
            RelationId visParts = libObj.IsTypeOf(IECPLInstructionProxyData.FullName) ? LibraryTypeData.DerivesTo : LibraryTypeData.VisibleParts;
            using (ICoreObjectCollection visCollection = libObj.GetLinkedObjects(visParts, GetLinkedObjectsFlags.V3_OnlyBound))
            {
                if (objName != null && visCollection.Count > 0)
                {
                    if (objName.StartsWith("SFC") || objName.StartsWith("SFB"))
                    {
                        isTypeRelevant = false;
                        string numStr = objName.Remove(0, 3);
                        number = Int32.Parse(numStr);
                        if (objName.StartsWith("SFC"))
                        {
                            blockType = BlockClass.SyncFunction;
                        }
                        else if (objName.StartsWith("SFB"))
                        {
                            blockType = BlockClass.SyncFunctBlk;
                        }
                    }

                    for (int j = 0; j < visCollection.Count; ++j)
                    {
                        ICoreObject tmp = visCollection[j];
                        // TRef objects are never returned or cached.
                        if (!tmp.IsTRef)
                        {
                            if (isTypeRelevant)
                            {
                                // for all but SFC and SFB
                                if (tmp.IsTypeOf(CodeBlockData.FullName))
                                {
                                    var att = tmp.GetAttributeSet<IGeneralBlockSourceData>();
                                    // Code blocks match on OriginalPartName and sequences on their
                                    // name, both case-insensitive in the current culture; the
                                    // first match ends the loop.
                                    if (objName.Equals(att.OriginalPartName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        obj = tmp;
                                        break; //block found -> so break!
                                    }
                                }
                                else if (tmp.IsTypeOf(IECPLSequence.FullName) && objName.Equals(tmp.GetName(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                        obj = tmp;
                                        break; //block found -> so break!
                                }
                            }
                            else
                            {
                                IGeneralBlockSourceData att = tmp.GetAttributeSet<IGeneralBlockSourceData>();
                                if (blockType == att.BlockType && number == att.Number)
                                {
                                    obj = tmp;
                                    break; //block found -> so break!
                                }
                            }
                        }
                    }
                }
            }

            // Only a found object is cached, so a failed lookup is searched again on the next
            // call. After a cache hit on libObj, its existing name cache is reused and re-added to
            // the outer cache.
            if (obj != null && !obj.IsTRef)
            {
                if (!foundHit)
                {
                    objNameObjHt = new PELeastRecentlyUsedCache<string, ICoreObject>(20);
                }
                else
                {
                    m_TypeObjNameHtPartHt.Remove(libObj);
                }
                objNameObjHt.Add(objName, obj);
                m_TypeObjNameHtPartHt.Add(libObj, objNameObjHt);
            }
            return obj;
        }
        /// <summary>
        /// Tries the instruction query first and the library type query only if that finds nothing.
        /// Only a found object is cached, so a miss is retried next time. GetLibObject calls this
        /// only after a cache miss, so the Add does not meet an existing key.
        /// </summary>
        private ICoreObject LoadObjectFromLibrary(Guid versionGuid)
        {
            SysLibResourceManager lrm = (SysLibResourceManager)LibraryContent.SysLibResourceManagerInternal;
            ICoreObject coreObject = lrm.GetTypeCoreObjectFromLib(lrm.IecplInstructionDataQuery, versionGuid);
            if (coreObject == null)
            {
                coreObject = lrm.GetTypeCoreObjectFromLib(lrm.IecplLibraryTypeDataQuery, versionGuid);
            }

            if (coreObject != null)
            {
                m_VersionGuidCoreObjHt.Add(versionGuid, coreObject);
            }

            return coreObject;
        }

        /// <summary>
        /// Explicit interface entry that forwards to the internal GetVersionGuid.
        /// </summary>
        Guid ILibraryContentServiceInternal.GetVersionGuid(Guid typeGuid, ICoreObject controllerTarget)
        {
            return GetVersionGuid(typeGuid, controllerTarget);
        }

        /// <summary>
        /// Settles which element version a target uses for a type. It reads the library version
        /// first and returns Guid.Empty if there is none. Next comes the latest element version for
        /// library instructions, or the visualization element version of that library version.
        /// Finally the version must be available in that library version; otherwise Guid.Empty is
        /// returned.
        /// </summary>
        internal Guid GetVersionGuid(Guid typeGuid, ICoreObject controllerTarget)
        {
            string libVersion = this.LibraryVersionService.GetLibVersion(typeGuid, controllerTarget);
            if (libVersion == null)
            {
                return Guid.Empty;
            }

            string versionId = null;
            string plcFamily = LCSDefines.GetLibraryPLCFamily (controllerTarget);

            LcsResourceManager.TypeInfoContainer typeInfoContainer = LibraryContent.GetTypeInfo(plcFamily, typeGuid);
            if ("LibInstruction" == typeInfoContainer?.IsLibraryElement)
            {
                //checking in which basic library (of project) is the instruction type used
                versionId = this.LibraryVersionService.GetLatestElementVersionGuidByTypeGuid(controllerTarget, typeGuid, libVersion);
            }

            // Reached for every type that is not a LibInstruction, and for instructions when no
            // latest element version was found.
            if (versionId == null)
            {
                versionId = this.LibraryVersionService.GetVisualizationElementVersionGuidByTypeGuid(controllerTarget, typeGuid, libVersion);
            }

            // A missing version id becomes Guid.Empty, which is still passed to the availability
            // check below.
            Guid versionGuid = versionId == null ? Guid.Empty : new Guid(versionId);

            if (!LibraryContent.CheckIfElementIsAvailableInLibVersion(plcFamily, typeGuid, versionGuid, libVersion))
            {
                return Guid.Empty;
            }

            return versionGuid;
        }

        /// <summary>
        /// Finds the PLC specifics of this version for the family and runs the requirement checks
        /// against the target's MDD. An unknown type, a version with no specifics, or a family
        /// missing from them all count as CheckMDD.
        /// </summary>
        private LCSFilterResults CheckMddAttributes(string plcFamily, Guid typeGuid, Guid versionGuid,
                                                    ICoreObject controllerTarget)
        {
            LcsResourceManager.TypeInfoContainer typeInfoContainer;
            if (LibraryContent.TryGetTypeInfo(plcFamily, typeGuid, out typeInfoContainer))
            {
                IDictionary<string, InternalElementPLCSpezifica> plcFamilyPlcSpecificaHt;
                if (!LibraryContent.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.
                    TryGetValue(versionGuid, out plcFamilyPlcSpecificaHt))
                {
                    return LCSFilterResults.CheckMDD;
                }

                InternalElementPLCSpezifica plcSpecifica;
                if (!plcFamilyPlcSpecificaHt.TryGetValue(plcFamily, out plcSpecifica))
                {
                    return LCSFilterResults.CheckMDD;
                }

                IMDDService iMddService = IecplUtilities.GetTargetInfo(controllerTarget).MDD;

                LCSFilterResults result = CheckMddAttributes(plcSpecifica, iMddService);

                return result;
            }

            return LCSFilterResults.CheckMDD;
        }
        /// <summary>
        /// Hands out a library object only when every requirement passes with NeutralResult; a
        /// CheckMDD result gives null even though the version exists. Objects come from the
        /// per-version cache and are otherwise loaded and cached by LoadObjectFromLibrary.
        /// </summary>
        private ICoreObject GetLibObject(string plcFamily, Guid typeGuid, Guid versionGuid, ICoreObject controllerTarget)
        {
            LCSFilterResults filterResult = CheckMddAttributes(plcFamily, typeGuid, versionGuid, controllerTarget);
            if (filterResult != LCSFilterResults.NeutralResult)
            {
                return null;
            }

            ICoreObject coreObject;

            if (m_VersionGuidCoreObjHt.TryGetValue(versionGuid, out coreObject))
            {
                return coreObject;
            }
            return LoadObjectFromLibrary(versionGuid);
        }

        /// <summary>
        /// versionGuid is set before the object is looked up. It can therefore hold a real version
        /// while the method returns null, for example when the MDD check fails. A null target is
        /// rejected because every step below needs its PLC family and version data.
        /// </summary>
        public ICoreObject FindTypeByTypeGuid(Guid typeGuid, ICoreObject controllerTarget, out Guid versionGuid)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException(nameof(controllerTarget));
            }

            versionGuid = GetVersionGuid(typeGuid, controllerTarget);

            if (Guid.Empty == versionGuid)
            {
                return null;
            }

            return GetLibObject(LCSDefines.GetLibraryPLCFamily(controllerTarget), typeGuid, versionGuid,
                                controllerTarget);
        }

        /// <summary>
        /// A null target in Library scope throws BlockLogicException, whose message points to
        /// creation order, instead of ArgumentNullException. The result is null when the version
        /// has no specifics for the target's family or no element node, so its type guid cannot be
        /// found.
        /// </summary>
        public ICoreObject FindTypeByVersionGuid(Guid versionGuid, ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                if ("Library" == m_WorkingContext.Scope)
                {
                    throw new BlockLogicException("Searching for LibraryElement with version guid: '" + versionGuid +
                                                    "'. This seems to be an element, which is used by other elements. Please create such elements first and change order in *.libProj (obsolete: use DirectoryOrder.xml and FileOrder.xml)");
                }
                else
                {
                    throw new ArgumentNullException(nameof(controllerTarget));
                }
            }
            string plcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);
            IDictionary<string, InternalElementPLCSpezifica> plcFamilyPlcSpecificaHt;
            if (!LibraryContent.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.
              TryGetValue(versionGuid, out plcFamilyPlcSpecificaHt) ||
              !plcFamilyPlcSpecificaHt.ContainsKey(plcFamily))
            {
                return null;
            }

            InternalElementNode internalElementNode;
            if (LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionGuid,
                                                                                         out internalElementNode))
            {
                return GetLibObject(plcFamily, internalElementNode.TypeGuid, versionGuid, controllerTarget);
            }

            return null;
        }

        /// <summary>
        /// Parses the search string by prefix. "VGUID:&lt;guid&gt;" looks up a version,
        /// "GUID:&lt;guid&gt;" a type, and "DVER:&lt;name&gt;:&lt;display version&gt;" a named type
        /// at a display version. Anything else is treated as a type name. The VGUID test uses
        /// Contains, while the others need the prefix at the start. A form that fails to parse
        /// falls through to the next test.
        /// </summary>
        public ICoreObject FindLibraryElement(string searchName, ICoreObject controllerTarget, LibraryElementNamespace libNamespace)
        {
            if (searchName.Contains("VGUID:"))
            {
                string[] vguid = searchName.Split(':');
                Guid vguidGuid;
                if (vguid.Length == 2 && Guid.TryParse(vguid[1], out vguidGuid))
                {
                    return FindTypeByVersionGuid(vguidGuid, controllerTarget);
                }
            }
            
            if (searchName.StartsWith("GUID:"))
            {
                string[] guid = searchName.Split(':');
                Guid guidGuid;
                // searchName has form: "GUID:"-0e1c2b21-b96f-45b2-bb63-1cf77b1f822a
                if (guid.Length == 2 && Guid.TryParse(guid[1], out guidGuid))
                {
                    return FindTypeByTypeGuid(guidGuid, controllerTarget, out _);
                }
            }

            
            // The PLC family is only needed from here on, for the name lookups.
            string plcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);

            if (searchName.StartsWith("DVER:"))
            {
                string[] dver = searchName.Split(':');
                // "DVER:MyType:V1.2" splits into three parts. The name resolves to a type guid,
                // and "V1.2" is looked up in that type's display-version table; any other part
                // count skips this form.
                if (dver.Length == 3)
                {
                    Guid typeGuid = LibraryContent.GetTypeGuidByName(dver[1], plcFamily, libNamespace);
                    LcsResourceManager.TypeInfoContainer container;
                    if (Guid.Empty != typeGuid && LibraryVersionService.TryGetTypeInfo(plcFamily, typeGuid, out container))
                    {
                        string queryDisplayVersion = dver[2];

                        Guid versionGuid;
                        if (container.DisplayVersionVersionGuidHt.TryGetValue(queryDisplayVersion, out versionGuid))
                        {
                            // Once a display version matches, its result is returned directly,
                            // even if null, without trying the name lookup below.
                            return FindTypeByVersionGuid(versionGuid, controllerTarget);
                        }
                    }
                }
            }

            // The whole search string is tried as a type name. This includes a DVER string whose
            // lookup failed, which is then searched as a name with its prefix.
            Guid typeGuid2 = LibraryContent.GetTypeGuidByName(searchName, plcFamily, libNamespace);
            if (Guid.Empty != typeGuid2)
            {
                return FindTypeByTypeGuid(typeGuid2, controllerTarget, out _);
            }

            return null;
        }

        /// <summary>
        /// Maps a code block name to a type guid for the target's PLC family and resolves it like
        /// any type. The result is null when the name is unknown or the type lookup returns
        /// nothing.
        /// </summary>
        public ICoreObject FindLibraryElementByS7CodeBlockName(string searchName, ICoreObject controllerTarget)
        {
            ICoreObject libObject = null;
            Guid typeGuid = LibraryContent.GetTypeGuidByS7CodeBlockNameForTypes(searchName, LCSDefines.GetLibraryPLCFamily(controllerTarget));
            if (Guid.Empty != typeGuid)
            {
                libObject = FindTypeByTypeGuid(typeGuid, controllerTarget, out _);
            }
            return libObject;
        }

        /// <summary>
        /// Stores the library version and the element version which the controller target uses for the given type.
        /// </summary>
        /// <param name="controllerTarget"></param>
        /// <param name="typeGuid"></param>
        /// <param name="versionGuid"></param>
        /// <param name="undertakeVersion"></param>
        public void FreezeLibAndElementVersion(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, bool undertakeVersion)
        {
            // Nothing is stored for targets where the version service does not allow version
            // storage.
            if (!this.LibraryVersionService.VersionStorageIsAllowed(controllerTarget))
            {
                return;
            }

            string plcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);

            LcsResourceManager.TypeInfoContainer typeInfoContainer;
            if (this.LibraryVersionService.TryGetTypeInfo(plcFamily, typeGuid, out typeInfoContainer))
            {
                // Stores the library's display version only if none is stored yet, and gets back
                // the library version used below.
                string libVersion = this.LibraryVersionService.StoreLibDisplayVersionForLibGuidIfNothingIsStoredYet(controllerTarget, typeInfoContainer.LibGuid, undertakeVersion, true);

                // With undertakeVersion set, the passed version is stored and all the checks below
                // are skipped.
                if (undertakeVersion)
                {
                    this.LibraryVersionService.StoreElementVersionGuidForTypeGuid(controllerTarget, typeGuid, versionGuid, false, undertakeVersion, true);
                    return;
                }

                // only if no element version is stored yet
                if (this.LibraryVersionService.GetStoredElementVersionGuidByTypeGuid(controllerTarget, typeGuid) == null)
                {
                    // In openness migration mode, a version that does not conflict is stored as
                    // passed, without switching to a visualization element.
                    if (OpnsStaticHelper.IsOpennessMigrationModeActive(m_WorkingContext) && !this.LibraryVersionService.IsVersionConflicting(typeGuid, versionGuid, controllerTarget))
                    {
                        this.LibraryVersionService.StoreElementVersionGuidForTypeGuid(controllerTarget, typeGuid, versionGuid, false, true, true);
                        return;
                    }

                    // Otherwise the version is replaced by the visualization element of the stored
                    // library version. This happens for every library other than
                    // s_libGuidInternalLibrary, and for that library only when no library element
                    // version is stored for the type. If no visualization element exists, the
                    // passed version is kept.
                    if (libVersion != null)
                    {
                        if (s_libGuidInternalLibrary != typeInfoContainer.LibGuid ||
                            this.LibraryVersionService.GetStoredLibraryElementVersionInternal(controllerTarget, typeGuid, null) == null)
                        {
                            // use the visualization element of the stored library version
                            string visualizationVersionGuid = this.LibraryVersionService.GetVisualizationElementVersionGuidByTypeGuid(controllerTarget, typeGuid, libVersion);
                            if (visualizationVersionGuid != null)
                            {
                                versionGuid = new Guid(visualizationVersionGuid);
                            }
                        }
                    }

                    this.LibraryVersionService.StoreElementVersionGuidForTypeGuid(controllerTarget, typeGuid, versionGuid, false, undertakeVersion, true);
                }
            }
        }

        /// <summary>
        /// When the target's usual version of an SFB or SFC conflicts, tries the other versions
        /// from the highest display version down. The first version without a conflict wins. If
        /// that version fails the MDD check the result is null. If every version conflicts, the
        /// original conflicting object is returned.
        /// </summary>
        internal ICoreObject GetConflictFreeSfx(Guid typeGuid,
                                                     ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException(nameof(controllerTarget));
            }

            Guid versionGuid;
            ICoreObject libObj = FindTypeByTypeGuid(typeGuid, controllerTarget, out versionGuid);
            if (libObj != null && this.LibraryVersionService.IsVersionConflicting(typeGuid, versionGuid, controllerTarget))
            {
                string plcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);
                PEDictionary<Guid, string> versionGuidDisplayVersionHt =
                    this.LibraryVersionService.GetTypeInfo(typeGuid, plcFamily).VersionGuidDisplayVersionHt;

                // The conflicting version is taken out first so the search only considers
                // alternatives.
                List<Guid> versionGuidKeys = new List<Guid>(versionGuidDisplayVersionHt.Keys);
                versionGuidKeys.Remove(versionGuid);

                while (0 < versionGuidKeys.Count)
                {
                    // Each pass picks the highest remaining display version. With V1.0, V1.2 and
                    // V2.0 left, the first pass picks V2.0; if that conflicts, it is removed and
                    // the next pass picks V1.2.
                    versionGuid = Guid.Empty;
                    foreach (Guid guid in versionGuidKeys)
                    {
                        if (Guid.Empty == versionGuid)
                        {
                            versionGuid = guid;
                        }
                        else if (0 < LcsResourceManager.CompareDisplayVersions(
                            versionGuidDisplayVersionHt[guid], versionGuidDisplayVersionHt[versionGuid]))
                        {
                            versionGuid = guid;
                        }
                    }

                    if (false == this.LibraryVersionService.IsVersionConflicting(typeGuid, versionGuid, controllerTarget))
                    {
                        libObj = GetLibObject(LCSDefines.GetLibraryPLCFamily(controllerTarget),
                          typeGuid, versionGuid, controllerTarget);
                        break;
                    }
                    versionGuidKeys.Remove(versionGuid);
                }
            }
            return libObj;
        }

        /// <summary>
        /// Resolves the type from block class and number. The conflict-free search is used only
        /// when requested and only for SFB and SFC; every other class goes through the plain type
        /// lookup. An unknown block gives null.
        /// </summary>
        public ICoreObject FindLibraryElement(BlockClass blockType, int number,
                                                   ICoreObject controllerTarget,
                                                   bool conflictfreeOnes)
        {
            ICoreObject libObj = null;
            Guid typeGuid = (Guid)LibraryContent.GetTypeGuidByBlockTypeAndNumber(blockType, number, controllerTarget);
            if (Guid.Empty != typeGuid)
            {
                if (conflictfreeOnes && (BlockClass.SyncFunctBlk == blockType || BlockClass.SyncFunction == blockType))
                {
                    libObj = GetConflictFreeSfx(typeGuid, controllerTarget);
                }
                else
                {
                    libObj = FindTypeByTypeGuid(typeGuid, controllerTarget, out _);
                }
            }

            return libObj;
        }

        /// <summary>
        /// Returns the code block part of a library element, not the element's type object itself.
        /// </summary>
        public ICoreObject FindBlock(BlockClass blockType, int number, ICoreObject controllerTarget)
        {
            ICoreObject libObj = null;
            // Organisation blocks are looked up by number only, and a missing target info counts
            // as a non-classic PLC.
            if (blockType == BlockClass.OrgBlock)  // For OBs we don't have a TypeGuid, so we first check OB specific stuff and then return, because Elementversion handling (with TypeGuids) will not work for OBs.
            {
                ITargetInfoContainer cSync2 = IecplUtilities.GetTargetInfo(controllerTarget);

                libObj = LibraryContent.GetOBCoreObjectFromLib(number, cSync2?.IsClassicPLC == true);
                return libObj;
            }

            // for all other types of blocks
            Guid typeGuid = (Guid)LibraryContent.GetTypeGuidByBlockTypeAndNumber(blockType, number, controllerTarget);
            Guid versionGuid;
            // Other block classes resolve the type object first and then search its bound visible
            // parts.
            ICoreObject libObjTmp = FindTypeByTypeGuid(typeGuid, controllerTarget, out versionGuid);
            if (libObjTmp != null)
            {
                using (ICoreObjectCollection visCollection = libObjTmp.GetLinkedObjects(LibraryTypeData.VisibleParts, GetLinkedObjectsFlags.V3_OnlyBound))
                {
                    if (visCollection.Count > 0)
                    {
                        for (int j = 0; j < visCollection.Count; ++j)
                        {
                            ICoreObject tmp = visCollection[j];

                            // Only the four classes below are matched, each by the part's block
                            // class equal to the requested one. Any other requested class returns
                            // null even when the type object exists.
                            if (tmp.IsTypeOf(CodeBlockData.FullName))
                            {
                                IGeneralBlockSourceData att = tmp.GetAttributeSet<IGeneralBlockSourceData>();
                                BlockClass blockTypeOfTypeObject = att.BlockType;

                                if (blockTypeOfTypeObject == BlockClass.SyncFunctBlk &&
                                  blockType == BlockClass.SyncFunctBlk)
                                {
                                    libObj = tmp;
                                    break; //block found -> so break!
                                }
                                else if (blockTypeOfTypeObject == BlockClass.SyncFunction &&
                                  blockType == BlockClass.SyncFunction)
                                {
                                    libObj = tmp;
                                    break; //block found -> so break!
                                }
                                else if (blockTypeOfTypeObject == BlockClass.FunctionBlock &&
                                  blockType == BlockClass.FunctionBlock)
                                {
                                    libObj = tmp;
                                    break; //block found -> so break!
                                }
                                else if (blockTypeOfTypeObject == BlockClass.DataBlock &&
                                  blockType == BlockClass.DataBlock)
                                {
                                    libObj = tmp;
                                    break; //block found -> so break!
                                }
                            }
                        }
                    }
                }
            }


            return libObj;
        }

        /// <summary>
        /// Picks the part with the highest display version, parsed from
        /// "V&lt;major&gt;.&lt;minor&gt;". For "V2.3", Split('V') gives an empty string and "2.3",
        /// so major is 2 and minor is 3, and any third number is ignored. Parts whose type or
        /// display version is unknown are skipped. The method returns null for an empty list, when
        /// no part qualifies, or when qualifying parts belong to different types. On a tie the part
        /// met first, at the higher index, is kept.
        /// </summary>
        private ICoreObject GetLatestElementPart(List<ICoreObject> coreObjColl, string libraryPlcFamily)
        {
            Guid typeGuid = new Guid();
            ICoreObject libObj = null;
            int highestMajor = 0;
            int highestMinor = 0;

            for (int i = coreObjColl.Count; i > 0; i--)
            {
                ICoreObject libraryPartCollTemp = coreObjColl[i - 1];

                ICoreTypeObjectAttributes coreTypeObjectAttributes = libraryPartCollTemp.GetAttributeSet<ICoreTypeObjectAttributes>();
                Guid candidateTypeObjectGuid = coreTypeObjectAttributes.TypeObjectId;
                Guid candidateVersionGuid = coreTypeObjectAttributes.VersionId;

                LcsResourceManager.TypeInfoContainer typeInfoContainer;
                if (LibraryContent.TryGetTypeInfo(libraryPlcFamily, candidateTypeObjectGuid, out typeInfoContainer))
                {
                    string displayVersion;
                    if (typeInfoContainer.VersionGuidDisplayVersionHt.TryGetValue(candidateVersionGuid, out displayVersion))
                    {
                        string[] temp1 = displayVersion.Split('V');
                        string[] temp2 = temp1[1].Split('.');

                        int major = int.Parse(temp2[0]);
                        int minor = int.Parse(temp2[1]);

                        // An empty typeGuid marks that no candidate has been taken yet, so the
                        // first qualifying part sets the baseline.
                        if (typeGuid == Guid.Empty)
                        {
                            typeGuid = coreTypeObjectAttributes.TypeObjectId;
                            highestMajor = major;
                            highestMinor = minor;
                            libObj = libraryPartCollTemp;
                        }
                        else
                        {
                            if (typeGuid != coreTypeObjectAttributes.TypeObjectId)
                            {
                                return null; // To express, multiple Types are connected to the Interfaces -> can't be!
                            }

                            if (major > highestMajor || major == highestMajor && minor > highestMinor)
                            {
                                highestMajor = major;
                                highestMinor = minor;
                                libObj = libraryPartCollTemp;
                            }
                        }
                    }
                }
            }

            return libObj;
        }

        /// <summary>
        /// Loads every library part matching the part information and keeps only those that pass
        /// all filters. It drops discontinued types, parts failing the MDD check for the target,
        /// parts without an element node, and parts that need a newer engineering system than
        /// projectVersion. The kept parts come out in reverse order of the source array.
        /// </summary>
        private List<ICoreObject> RetrieveLibraryElementParts(PlcLibraryPartInformation partInfo, string libraryPlcFamily, ICoreObject controllerTarget, Version projectVersion)
        {
            ICoreObject[] libraryPartCollTemp = LibraryContent.GetTypeCoreObjectCollFromLib(partInfo);
            List<ICoreObject> filteredParts = new List<ICoreObject>();


            // The pre-decrement visits the indexes from Length - 1 down to 0; with three parts it
            // visits 2, 1 and 0.
            int i = libraryPartCollTemp.Length;
            //Remove invalid parts
            while (0 <= --i)
            {
                ICoreObject coreObj = libraryPartCollTemp[i];
                ICoreTypeObjectAttributes coreTypeObjectAttributes = coreObj.GetAttributeSet<ICoreTypeObjectAttributes>();
                Guid candidateTypeObjectGuid = coreTypeObjectAttributes.TypeObjectId;
                Guid candidateVersionGuid = coreTypeObjectAttributes.VersionId;

                if (LcsResourceManager.DiscontinuedTypes.Contains(candidateTypeObjectGuid))
                {
                    continue;
                }

                // The private check only ever returns NeutralResult or CheckMDD, so testing for
                // CheckMDD drops every failing part.
                if (LCSFilterResults.CheckMDD == CheckMddAttributes(libraryPlcFamily, candidateTypeObjectGuid, candidateVersionGuid, controllerTarget))
                {
                    continue; // Mdd Check failed..
                }

                InternalElementNode candidateCommonLibInfo;
                if (LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(candidateVersionGuid, out candidateCommonLibInfo))
                {
                    // The project's Major, Minor and Build numbers are compared with the element's
                    // needed major, minor and SP versions.
                    if (LcsResourceManager.IsVersionOfFutureEs(candidateCommonLibInfo.NeededEsMajorVersion, candidateCommonLibInfo.NeededEsMinorVersion, candidateCommonLibInfo.NeededEsSpVersion, projectVersion.Major, projectVersion.Minor, projectVersion.Build))
                    {
                        continue; // element needs a newer ES (Engineering System) than the project's
                    }

                    filteredParts.Add(coreObj); // candidate survived the filter
                }
            }

            return filteredParts;
        }

        /// <summary>
        /// A single surviving part is returned directly. With zero or several survivors, the latest
        /// version is chosen only when all four Ext fields of the part information are set, and
        /// null is returned otherwise.
        /// </summary>
        internal ICoreObject FindLibraryElementPart(PlcLibraryPartInformation pi, ICoreObject controllerTarget, Version projectVersion)
        {
            string libraryPlcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);
            List<ICoreObject> filteredParts = RetrieveLibraryElementParts(pi, libraryPlcFamily, controllerTarget, projectVersion);

            if (filteredParts.Count == 1)
            {
                return filteredParts[0];
            }
            else if (pi.ExtFamily != null
              && pi.ExtName != null
              && pi.ExtProducer != null
              && pi.ExtVersion != null)
            {
                return GetLatestElementPart(filteredParts, libraryPlcFamily);
            }
            return null;
        }

        /// <summary>
        /// Returns all surviving parts, but only when GetLatestElementPart would find one. That
        /// means at least one part has a known display version and all such parts share one type;
        /// otherwise the result is an empty list, not null.
        /// </summary>
        internal List<ICoreObject> FindAllLibraryElementParts(PlcLibraryPartInformation partInfo, string libraryPlcFamily, ICoreObject controllerTarget, Version projectVersion)
        {
            List<ICoreObject> filteredParts = RetrieveLibraryElementParts(partInfo, libraryPlcFamily, controllerTarget, projectVersion);
            if (GetLatestElementPart(filteredParts, libraryPlcFamily) == null)
            {
                return new List<ICoreObject>();
            }

            return filteredParts;
        }

        /// <summary>
        /// Wraps the element node of a version, plus its code block name table when one exists,
        /// into a LibraryInfoElement. The result is null for an unknown version.
        /// </summary>
        public ILibraryInfoElement GetLibraryInfoElement(Guid versionGuid)
        {
            if (LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.ContainsKey(versionGuid))
            {
                return new LibraryInfoElement(LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt[versionGuid], LibraryContent.VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt.ContainsKey(versionGuid) ? LibraryContent.VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt[versionGuid] : null, this);
            }
            return null;
        }

        /// <summary>
        /// Returns the classic name table of the Logic_Legacy namespace from the library content.
        /// </summary>
        IDictionary<string, IDictionary<string, Guid>> ILibraryContentService.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace libNamespace)
        {
            return LibraryContent.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Logic_Legacy);
        }

        /// <summary>
        /// Lists every version guid known for the type in the target's PLC family, whether or not
        /// it is available. The result is null when the type is unknown for that family.
        /// </summary>
        List<Guid> ILibraryContentService.RetrieveAllVersions(Guid typeGuid, ICoreObject controllerTarget)
        {
            string plcFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);
            LcsResourceManager.TypeInfoContainer typeInfoContainer = LibraryContent.GetTypeInfo(plcFamily, typeGuid);
            if (typeInfoContainer == null)
            {
                return null;
            }

            return typeInfoContainer.VersionGuidDisplayVersionHt.Keys.ToList();
        }

        /// <summary>
        /// Forwards to the resource manager of the version service.
        /// </summary>
        internal PlcInfoContainer GetPlcInfo(ICoreObject controllerTarget)
        {
            return LibraryContent.GetPlcInfo(controllerTarget);
        }

        public LibraryVersionService LibraryVersionService
        {
            // Loads the version service through the working context's DLC manager on first use, so
            // Attach must have run before. Because of the as-cast and the ??, a null result is not
            // cached and the load is tried again on the next access.
            get { return m_LibraryVersionService ?? (m_LibraryVersionService = m_WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService") as LibraryVersionService); }
        }

        /// <summary>
        /// The profiled content belongs to the version service, so every access goes through
        /// LibraryVersionService and may load it.
        /// </summary>
        private LcsResourceManager LibraryContent => LibraryVersionService.LCSResourceManager;

        private IWorkingContext m_WorkingContext;
        private LibraryVersionService m_LibraryVersionService;
        /// <summary>
        /// Created on first use by the unprofiled tree and by the version dependency queries, which
        /// read from it and not from LibraryContent; unloaded in Detach.
        /// </summary>
        private LcsResourceManager m_UnprofiledLcsResourceManager;

        /// <summary>
        /// Maps a version guid to its loaded library object. It is filled only by
        /// LoadObjectFromLibrary and reset by ReloadLibraryContent.
        /// </summary>
        private PEDictionary<Guid, ICoreObject> m_VersionGuidCoreObjHt = new PEDictionary<Guid, ICoreObject>();
        /// <summary>
        /// Maps a library object to a cache of its parts by name, kept by AddRefObjectToHash and
        /// GetRefObject. The outer cache holds 25 library objects and each inner cache holds 20
        /// names.
        /// </summary>
        private PELeastRecentlyUsedCache<ICoreObject, PELeastRecentlyUsedCache<string, ICoreObject>> m_TypeObjNameHtPartHt = new PELeastRecentlyUsedCache<ICoreObject, PELeastRecentlyUsedCache<string, ICoreObject>>(25);

        /// <summary>
        /// Identifies the library for which FreezeLibAndElementVersion keeps a stored library
        /// element version instead of switching to the visualization element.
        /// </summary>
        internal static Guid s_libGuidInternalLibrary = new Guid("300E7825-FE7B-4c97-89F3-4F5A06BD5CFA");
        /// <summary>
        /// The one instruction type that CheckMddAttributesInstructionSpecific hides on targets
        /// reporting IsMarsPlc.
        /// </summary>
        private static Guid wwwInstructionTypeGuid = new Guid("9104E689-8DDB-4D68-8D0E-1473D7FE2367");
    }
    #endregion  LibraryContentService
}
