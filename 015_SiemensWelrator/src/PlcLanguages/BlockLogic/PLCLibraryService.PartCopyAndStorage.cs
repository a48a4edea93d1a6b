/*
 * Copies library objects and library parts into a controller target and keeps per-target numbering
 * records for copied parts in an XML document. CopyLibraryObjectToProjectInternal picks a path
 * from the kind of library that holds the source object: instruction library, library type
 * library, master copy library or anything else. Each path reuses a copy already on the target
 * where it finds one, and otherwise creates or copies it and registers it in the target's PLC
 * library cache. CopyLibraryPartProject checks its arguments, resolves the instruction's library
 * proxy on the target and hands off to CopyLibraryPartToProject. The XML helpers share one
 * document stored in the ElementTaskCardSettings blob of the target's program information:
 * GetLibraryPartInformations reads it or starts a fresh one, the store and delete methods edit it
 * and write it back, and ResetNumberStorage clears it.
 */
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.DomainModel;
using CoreLibraryObject = Siemens.Welrator.Lang.Model.Blocks.CoreLibraryObject;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.DomainObject.ObjectFrameLegacy.Extensions;
using Siemens.Automation.DomainServices.EmptyValueCheckService;
using Siemens.Automation.DomainServices.FolderService;
using BlockType = Siemens.Welrator.Lang.Model.Idents.BlockType;
using Siemens.Automation.DomainServices.RuntimeObjectService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Utilities.Misc;
using Siemens.Welrator.Hmi.Recipes;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwi;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Ident;
using Siemens.Welrator.Lang.Infrastructure.BlockLogic;
using Siemens.Welrator.Lang.Infrastructure.BlockLogic.Internal;
using Siemens.Welrator.Lang.Library.SystemLibraryLogic.DOLExternal;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Platform.DoL;
using Siemens.Welrator.Lang.Platform.DoL.Internal;
using Siemens.Welrator.Lang.Platform.DOLInternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Welrator.Lang.Scope.Runtime;
using Siemens.Welrator.Lang.SwTarget.Interfaces;
using Siemens.Welrator.Lang.Toolbox.DotNet;
using Siemens.Welrator.Lang.Toolbox.Int.Tia;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Infrastructure.Interfaces;
using Siemens.Welrator.Lang.Types.Infrastructure.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Symbols.DOLExternal;
using Siemens.Welrator.PlcLanguages.Symbols.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.S5Lib;
using Siemens.Welrator.WinCC.Infrastructure;
using Siemens.Welrator.WinCC.Infrastructure.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryServiceInternal, IPLCLibraryService, IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
    {
        /// <summary>
        /// Copies a library object into the scope's project or library
        /// </summary>
        /// <param name="libObject">The library object</param>
        /// <param name="scope">The scope into which to copy the object</param>
        /// <param name="undertakeVersion">For internal use only (parameter is ignored in PCS7 library!):
        /// If the library object copied is a library type then it is type and its version are bookkept, finally</param>
        /// <returns>Returns the newly created object in the target project</returns>
        ICoreObject CopyLibraryObjectToProjectInternal(ICoreObject libObject, ICoreObject scope, bool undertakeVersion)
        {
            // The lock check, both contexts, folder lookups and cache registration all use the
            // resolved target, while the library-type existence check and the master copy and
            // default folders use scope directly.
            ICoreObject controllerTarget = scope.GetTarget();

            //guard for lib element deletion
            var mddServiceFactory = WorkingContext.GetCommonService<IMDDServiceFactoryInternal>();
            // Copying is refused while this target is in the set of devices locked for library
            // element deletion; the exception text names the events to handle instead.
            if (mddServiceFactory.LibElementDeleteLockedDevices.Contains(controllerTarget))
            {
                throw new BlockLogicException(
                    "The controllerTarget '" + controllerTarget.GetName() + "' is locked for library element deletion. " +
                    "The operation 'CopyLibraryObjectToProject' is not allowed within the lock. " +
                    "Please register to events OnLibElementDeletedEvent and LibElementDeletedEvent to handle " +
                    "this szenario and take care of the lock!");
            }

            //result
            ICoreObject copiedObject = null;

            // The switch below looks at the type of the source context's environment root object,
            // i.e. the kind of library, not at libObject itself.
            ICoreContext sourceContext = libObject.Context;
            ICoreContext targetContext = controllerTarget.Context;
            // Set to true only when this call creates a new object; together with undertakeVersion
            // it decides whether the type version is frozen at the end.
            bool copied = false;

            switch (sourceContext.EnvironmentRootObject.GetObjectType())
            {
                // Instruction library: the result is an instruction proxy object on the target
                // rather than a block copy.
                case IObjectTypeInfo libType when libType.IsTypeOf(IECPLInstructionData.FullName):
                    {
                        ICoreObject projectLibraryType;
#pragma warning disable CA2000
                        // For a target that is not offline the library object is used directly;
                        // otherwise its counterpart in the target's context is fetched through
                        // PLCLibraryUtilities.GetProjectLibraryType.
                        if (IsScopeNotOffline(controllerTarget))
                        {
                            projectLibraryType = libObject;
                        }
                        else
                        {
                            projectLibraryType = PLCLibraryUtilities.GetProjectLibraryType(targetContext, libObject);
                        }
#pragma warning restore CA2000

                        // A proxy already on the target for this type is returned as it is, copied
                        // stays false and nothing else in this case runs.
                        copiedObject = PlcLibUtils.LibraryTypeAlreadyExists(controllerTarget, projectLibraryType);

                        if (copiedObject == null)
                        {
                            copied = true;
                            // The new proxy is named after the version GUID in upper case and its
                            // Author holds the library type's name, so a version id printed as
                            // "ab12-..." becomes a proxy named "AB12-...".
                            ICoreTypeObjectAttributes typeObjectAttributes = projectLibraryType.GetAttributeSet<ICoreTypeObjectAttributes>();
                            PEDictionary<string, object> attributes = new()
                            {
                                { "Name", typeObjectAttributes.VersionId.ToString().ToUpperInvariant() },
                                { "Author", projectLibraryType.GetName() }
                            };

                            //take over the data from lib
                            IGenericInterfaceData genericInterfaceData = projectLibraryType.GetAttributeSet<IGenericInterfaceData>();

                            // The proxy is created without making its name unique, and its generic
                            // interface data is copied from the library type plus LibraryObjId and
                            // Version taken from the type attributes; only an offline target
                            // receives the library type as custom initializer.
                            CreateParams createParams = new()
                            {
                                MakeUnique = false,
                                Initializer = new PEDictionary<Type, object>
                                {
                                    { typeof(ICoreAttributes), attributes },
                                    {
                                        typeof(IGenericInterfaceData),
                                        new PEDictionary<string, object>
                                        {
                                            { "TemplateParameter", genericInterfaceData.TemplateParameter },
                                            { "LibParameter", genericInterfaceData.LibParameter },
                                            { "PLCArray", genericInterfaceData.PLCArray },
                                            { "InstanceDefaultName", genericInterfaceData.InstanceDefaultName },
                                            { "InstanceGlobal", genericInterfaceData.InstanceGlobal },
                                            { "InstanceLocal", genericInterfaceData.InstanceLocal },
                                            { "InstanceType", genericInterfaceData.InstanceType },
                                            { "LibraryObjId", typeObjectAttributes.TypeObjectId },
                                            { "Version", typeObjectAttributes.VersionId }
                                        }
                                    }
                                },

                                //create the ipp on the target
                                CustomInitializer = IsScopeNotOffline(controllerTarget) ? null : projectLibraryType
                            };

                            // The proxy goes into the folder the folder service picks for code
                            // blocks on the target, passing true as the third argument.
                            IObjectTypeInfo codeBlockType = targetContext.Meta.GetObjectType(CodeBlockData.TypeId);
                            ICoreObject destinationFolder = FolderService.GetAppropriateFolder(controllerTarget, codeBlockType, true);
                            copiedObject = IECPLInstructionProxyData.CreateInstance(controllerTarget.Context, destinationFolder, createParams);

                            // The new proxy is cached under its version id so later lookups of
                            // that version on this target find it.
                            var plcTargetAccess = (IPlcLibTargetAccessInternal)((IPLCInfo)controllerTarget.GetTargetInfo()).PlcLibrary;
                            plcTargetAccess.CacheInstructionProxy(
                                new PlcLibElementVersionId(typeObjectAttributes.VersionId),
                                copiedObject);
                        }
                        break;
                    }

                // Library type library: the type's visible part is copied into the target's system
                // data type folder.
                case IObjectTypeInfo libType when libType.IsTypeOf(IECPLLibraryTypeData.FullName):
                    {
                        ICoreObject projectLibraryType;
#pragma warning disable CA2000
                        if (IsScopeNotOffline(controllerTarget))
                        {
                            projectLibraryType = libObject;
                        }
                        else
                        {
                            projectLibraryType = PLCLibraryUtilities.GetProjectLibraryType(targetContext, libObject);
                        }
#pragma warning restore CA2000

                        //use existing and return, do NOT check version, its a forcopyaction only (not yet bookkept)
                        copiedObject = PlcLibUtils.LibraryTypeAlreadyExists(scope, projectLibraryType);
                        // An existing copy is reused without checking its version; its
                        // dependencies are rechecked and the case ends, but the freeze at the end
                        // can still run when undertakeVersion is set.
                        if (copiedObject != null)
                        {
                            CheckRecreateDependencies(copiedObject);
                            break;
                        }

                        copied = true;

                        //type part, refine
                        ICoreObject visibleLibraryPart = projectLibraryType.GetFirstLinkedObject(CoreLibraryObject.VisibleParts);
                        // Stays -1 with needMapping false unless the FB branch below computes a
                        // new number.
                        int numberForRenumeration = -1;
                        bool needMapping = false;

                        IGeneralBlockSourceData generalBlockObject = visibleLibraryPart.GetAttributeSet<IGeneralBlockSourceData>();
                        BlockClass blockType = generalBlockObject.BlockType;
                        // The system folder service is loaded by name from the DLC manager; both
                        // copy paths below place the part in the "SystemDataTypeFolder" system
                        // folder of the target.
                        IECPLSystemfolderService systemFolderService = (IECPLSystemfolderService)base.WorkingContext.DlcManager.Load("PlcLanguages.Blocklogic.SystemfolderService");
                        ICoreObject systemTypeFolder = systemFolderService.GetSystemfolder(controllerTarget, "SystemDataTypeFolder");
                        // Only for an offline target is a new number determined, and only for FBs
                        // when version storage is allowed on the target; DetermineNewNumber starts
                        // from the number the part has in the library.
                        if (!IsScopeNotOffline(controllerTarget))
                        {
                            if (blockType == BlockClass.FB
                                && m_LibraryContentService.LibraryVersionService.VersionStorageIsAllowed(controllerTarget))
                            {
                                int origNumberInLibrary = generalBlockObject.Number;
                                numberForRenumeration = DetermineNewNumber(visibleLibraryPart, controllerTarget, out needMapping, blockType, origNumberInLibrary, systemTypeFolder);
                            }

                            // The copy runs inside a PlcLibraryServiceCopyInitialization keyed by
                            // target context id and part id, whose callback sets the derived-from
                            // link to projectLibraryType; disposal ends that scope, so the copy
                            // has to stay inside the using block.
                            using (new PlcLibraryServiceCopyInitialization(
                                            targetContext.Id,
                                            visibleLibraryPart.Id,
                                            (ICoreObject c) => DoCopyOrCreateSystemLibraryElementAndSetDerivedFromLink(c, projectLibraryType)))
                            {
                                copiedObject = systemTypeFolder.CopyObject(visibleLibraryPart);
                            }
                        }
                        else
                        {
                            // A target that is not offline gets its copy through
                            // CreateCopy.CreateCopyObject, without the initialization scope or
                            // renumbering.
                            copiedObject = CreateCopy.CreateCopyObject(
                                    visibleLibraryPart,
                                    systemTypeFolder);
                        }

                        // The cache key is the VersionId read from the new copy, not from the
                        // library object.
                        Guid versionId = copiedObject.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId;
                        var plcTargetAccess = (IPlcLibTargetAccessInternal)((IPLCInfo)controllerTarget.GetTargetInfo()).PlcLibrary;
                        plcTargetAccess.CacheLibElement(
                            new PlcLibElementVersionId(versionId),
                            copiedObject.GetIECPLObject());

                        // Runs for both paths; with no computed number it receives -1 and
                        // needMapping false.
                        RenumberAndRenameCopiedPart(copiedObject, null, numberForRenumeration, needMapping, blockType);

                        // A fresh map of patched blocks per copy, handed to CopyMfbUdtAndSetLink
                        // and not used after it returns.
                        Dictionary<ICoreObject, IDictionary<TypeClass, List<UInt16>>> patchedBlocksFxFromNumHt
                            = new();
                        CopyMfbUdtAndSetLink(copiedObject, visibleLibraryPart, controllerTarget, undertakeVersion, patchedBlocksFxFromNumHt);

                        break;
                    }

                // Master copy library: an instruction proxy is resolved by version; any other
                // object is matched to an existing instance on the target or copied.
                case IObjectTypeInfo libType when libType.IsTypeOf(LibraryMasterCopyData.FullName):
                    {
                        if (libObject.IsTypeOf(IECPLInstructionProxyData.FullName))
                        {
                            IGenericInterfaceData genericInfo = libObject.GetAttributeSet<IGenericInterfaceData>();
                            // The lookup key is the proxy's version prefixed with "VGUID:", the
                            // same form CopyLibraryPartProject uses.
                            copiedObject = FindAndCopyLibraryType("VGUID:" + genericInfo.Version, controllerTarget,
                                            LibraryElementNamespace.UserAwareLibraryLookup, undertakeVersion);
                        }
                        else
                        {
                            IEnumerable<IInstanceObject> instances = null;
                            // Only a by-copy instance that has a version can be matched to
                            // existing instances on the target.
                            if (IecplLibraryTypeHelper.GetByCopyInstanceObjectFromInstanceCoreObject(libObject) is IByCopyInstanceObject byCopyInstance
                                && byCopyInstance.HasVersion())
                            {
                                IVersionObject version = byCopyInstance.GetVersion();
                                // A version stored in the project library is searched on the
                                // target directly; any other version is first mapped to its
                                // counterpart in the target's persistence, and the out argument
                                // replaces version.
                                if (version.CoreObject.IsInProjectLibrary())
                                {
                                    instances = version.GetInstancesInside(controllerTarget);
                                }
                                else if (version.TryGetCorrespondingVersionInTargetPersistence(controllerTarget, out version))
                                {
                                    instances = version.GetInstancesInside(controllerTarget);
                                }
                            }

                            // When instances exist, the first one is returned and nothing is
                            // copied.
                            if (instances != null && instances.Any())
                            {
                                copiedObject = instances.ElementAt(0).CoreObject;
                            }
                            else
                            {
                                // Conflicts on copy are not resolved by default; only when a block
                                // with the same name exists on the target and is a by-copy
                                // instance in work is it replaced.
                                ConflictResolution cr = ConflictResolution.None;
                                // The name lookup passes null as first argument and
                                // BlockClass.Unknown, so a block of any class with this name
                                // matches.
                                ISwBlock swBlock = ((IPLCInfo)controllerTarget.GetTargetInfo()).Lookup.FindBlockByName(null, libObject.GetName(), BlockClass.Unknown);
                                ICoreObject existsObject = swBlock?.CoreObject;
                                if (existsObject != null && IecplLibraryTypeHelper.GetByCopyInstanceObjectFromInstanceCoreObject(existsObject) is IByCopyInstanceObject icb && icb.IsInWork())
                                {
                                    cr = ConflictResolution.Replace;
                                }
                                var destinationFolder = this.FolderService.GetAppropriateFolder(scope, libObject.GetObjectType());
                                ICopyParams cpm = new CopyParams(destinationFolder);
                                cpm.Add(new ICoreObject[] { libObject });
                                cpm.ConflictResolver = new CopyMoveConflictResolver(controllerTarget.Context, cr);
                                var controllerTargetContext = controllerTarget.Context;
                                // Only the first element of the copy result is returned; a null
                                // result leaves copiedObject null.
                                ICoreObject[] copies = controllerTargetContext.CopyObjects(cpm);
                                if (copies != null)
                                {
                                    copiedObject = copies[0];
                                }
                            }
                        }
                        break;
                    }

                default:
                    // Objects that are neither an enabled type nor a version object fall through
                    // and the method returns null.
                    if (IecplLibraryTypeHelper.EnabledTypeOrVersionCoreObjectType(libObject))
                    {
                        ICoreObject visiblePartOfTypeLibrary = IecplLibraryTypeHelper.GetVisiblePartFromCoreObjectInLibrary(libObject, false);
                        if (visiblePartOfTypeLibrary != null)
                        {
                            var destinationFolder = this.FolderService.GetAppropriateFolder(scope, visiblePartOfTypeLibrary.GetObjectType());
                            // The library type helper either returns an existing instance in the
                            // destination folder or creates one; a null instance leaves the result
                            // null.
                            IInstanceObject instanceInTarget = LibraryTypeHelperFacade.Instance.GetOrCreateInstanceOfCoreObjectInLibraryOnTarget(libObject, destinationFolder);
                            if (instanceInTarget != null)
                            {
                                copiedObject = instanceInTarget.CoreObject;
                            }
                        }
                    }
                    break;
            }

            // Because && binds tighter than ||, this reads copied || (undertakeVersion &&
            // copiedObject != null && root is a library type). A reused library type copy with
            // undertakeVersion true is frozen, while a reused instruction proxy never is, since
            // its root is an instruction library.
            if (copied || undertakeVersion && copiedObject != null && sourceContext.EnvironmentRootObject.IsTypeOf(IECPLLibraryTypeData.FullName))
            {
                // The ids frozen come from libObject, not from the copy.
                ICoreTypeObjectAttributes typeObjectAttributes = libObject.GetAttributeSet<ICoreTypeObjectAttributes>();
                m_LibraryContentService.FreezeLibAndElementVersion(controllerTarget, typeObjectAttributes.TypeObjectId, typeObjectAttributes.VersionId, undertakeVersion);
            }

            return copiedObject;
        }

        /// <summary>
        /// Copies a library-part into a library-part folder in the project
        /// </summary>
        /// <param name="libraryPart">The library-part to be copied like system functions or components.</param>
        /// <param name="instruction">The user instruction.</param>
        /// <param name="controllerTarget">The target.</param>
        /// <param name="undertakeVersion">For internal use only:
        /// If the part copied is a library type then the version is bookkept, finally</param>
        /// <returns>
        /// The part copied to the project.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">instruction</exception>
        /// <exception cref="System.ArgumentException">Argument is not a 'IInstructionInternal' - instruction</exception>
        public ICoreObject CopyLibraryPartProject(ICoreObject libraryPart, IInstruction instruction, ICoreObject controllerTarget, bool undertakeVersion)
        {
            // Arguments are checked in this order, so with several nulls the instruction is
            // reported first.
            if (instruction == null)
            {
                throw new ArgumentNullException(nameof(instruction));
            }

            if (libraryPart == null)
            {
                throw new ArgumentNullException(nameof(libraryPart));
            }

            if (controllerTarget == null)
            {
                throw new ArgumentNullException(nameof(controllerTarget));
            }

            // Only code block objects are accepted as library parts.
            if (!libraryPart.IsTypeOf(CodeBlockData.FullName))
            {
                throw new ArgumentException("Argument is not a '" + CodeBlockData.FullName + "'", nameof(libraryPart));
            }

            if (instruction is not IInstructionInternal)
            {
                throw new ArgumentException("Argument is not a 'IInstructionInternal'", nameof(instruction));
            }

            // The instruction's own linked proxy is preferred; a missing or TRef proxy triggers a
            // lookup by version, which can also copy the library type to the target.
            ICoreObject libraryInstruction = ((IInstructionInternal)instruction).GetLinkedLibraryProxy();
            if (libraryInstruction == null || libraryInstruction.IsTRef)
            {
                libraryInstruction = FindAndCopyLibraryType("VGUID:" + instruction.VersionId, controllerTarget,
                                            LibraryElementNamespace.UserAwareLibraryLookup, undertakeVersion);
            }

            // When no usable proxy can be found, the method returns null instead of throwing.
            if (libraryInstruction == null || libraryInstruction.IsTRef)
            {
                return null;
            }

            return CopyLibraryPartToProject(libraryPart, libraryInstruction, controllerTarget, undertakeVersion);
        }

        /// <summary>
        /// Gets the appropriate parent for a library part instance in a project.
        /// For customized folders the "real" folder (by name) is used.
        /// </summary>
        /// <param name="controllerTarget">The controller target.</param>
        /// <param name="part">The part.</param>
        /// <returns>The parent for a library part instance in a project if not available <c>null</c> will be returned.</returns>
        private ICoreObject GetAppropriateParent(ICoreObject controllerTarget, ICoreObject part)
        {
            // A part without a system block folder name, empty or null, has no appropriate parent,
            // and null is returned.
            string systemFolderName = part.GetSystemBlockFolderName();
            if (!String.IsNullOrEmpty(systemFolderName))
            {
                return IECPLSystemfolderService.GetSystemfolder(controllerTarget, systemFolderName);
            }

            return null;
        }

        private static XmlDocument InitializeLibraryPartInformation()
        {
            // Builds an empty document whose root LibraryElements carries the current storage
            // version; every read of stored data that cannot be used falls back to this.
            XmlDocument xmlTaskCardSettings = new XmlDocument();
            XmlElement rootElement = xmlTaskCardSettings.CreateElement("LibraryElements");
            rootElement.SetAttribute("StorageVersion", s_LibraryPartInformationsVersion);
            xmlTaskCardSettings.AppendChild(rootElement);
            return xmlTaskCardSettings;
        }

        private XmlDocument GetLibraryPartInformations(ICoreObject controllerTarget)
        {
            // load lib parts information
            XmlDocument settings;
            CoreXmlBlob libInfo = null;

            // No program information is returned when storage is not allowed on the target, which
            // leads to a fresh document.
            ProgramInformationDataBL progInfoBl = m_LibraryContentService.LibraryVersionService
                                        .GetProgramInformationDataBLIfAllowed(controllerTarget);
            if (progInfoBl != null)
            {
                libInfo = progInfoBl.ElementTaskCardSettings;
            }

            // A stored blob is only parsed when it holds data; an empty blob gives a fresh
            // document.
            if (libInfo != null && libInfo.Length > 0)
            {
                settings = libInfo.LoadAsXmlDocument();
                XmlElement rootElement = (XmlElement)settings.SelectSingleNode("//LibraryElements");

                if (rootElement != null)
                {
                    // A stored document with a different StorageVersion is discarded as a whole
                    // rather than converted.
                    if (s_LibraryPartInformationsVersion != rootElement.GetAttribute("StorageVersion"))
                    {
                        settings = InitializeLibraryPartInformation();
                    }
                }
                else
                {
                    settings = InitializeLibraryPartInformation();
                }
            }
            else
            {
                settings = InitializeLibraryPartInformation();
            }

            return settings;
        }

        private void DeleteLibraryPartNode(ICoreObject controllerTarget, string versionGuid, string name)
        {
            // Upper-casing matches the VersionGuid attributes that StoreLibraryPartNode writes in
            // upper case.
            versionGuid = versionGuid.ToUpperInvariant();
            XmlDocument xmlTaskCardSettings = GetLibraryPartInformations(controllerTarget);
            // The XPath is built by concatenating the GUID into the query, so lookup depends on
            // the exact stored text.
            XmlElement element = (XmlElement)xmlTaskCardSettings.SelectSingleNode("//LibraryElements/Element[@VersionGuid='" + versionGuid + "']");

            if (element != null)
            {
                // Only the first Part with this name is removed.
                XmlElement part = element.ChildNodes.OfType<XmlElement>().FirstOrDefault(p => p.Name == "Part" && p.GetAttribute("Name") == name);

                if (part != null)
                {
                    element.RemoveChild(part);
                }

                // An Element left with no children is removed, so no empty entries remain for a
                // version.
                if (!element.HasChildNodes)
                {
                    XmlElement elements = (XmlElement)xmlTaskCardSettings.SelectSingleNode("//LibraryElements");
                    elements.RemoveChild(element);
                }
            }

            // The document is written back even when nothing matched, so a discarded outdated
            // document is replaced by the fresh one.
            SetElementTaskCardSettingsIfAllowed(controllerTarget, xmlTaskCardSettings);
        }

        /// <summary>
        /// Records, per version GUID, one Part per name with its original and current number. For
        /// example, storing FB "X" with numbers 10 and 20 gives Element VersionGuid="..." holding
        /// Part Name="X" BlockType="FB" OriginalNumber="10" ActualNumber="20".
        /// </summary>
        private void StoreLibraryPartNode(ICoreObject controllerTarget, string versionGuid, string name, BlockClass blockType, int orgNum, int actNum)
        {
            versionGuid = versionGuid.ToUpperInvariant();
            XmlDocument xmlTaskCardSettings = GetLibraryPartInformations(controllerTarget);
            XmlElement part;

            XmlElement element = (XmlElement)xmlTaskCardSettings.SelectSingleNode("//LibraryElements/Element[@VersionGuid='" + versionGuid + "']");
            if (element != null)
            {
                part = element.ChildNodes.OfType<XmlElement>().FirstOrDefault(p => p.Name == "Part" && p.GetAttribute("Name") == name);

                // Name and BlockType are set only on a new Part, so an existing Part keeps its
                // first BlockType while its numbers are overwritten below.
                if (part == null)
                {
                    part = xmlTaskCardSettings.CreateElement("Part");
                    part.SetAttribute("Name", name);
                    part.SetAttribute("BlockType", blockType.ToString());
                    element.AppendChild(part);
                }
            }
            else
            {
                XmlElement elements = (XmlElement)xmlTaskCardSettings.SelectSingleNode("//LibraryElements");
                element = xmlTaskCardSettings.CreateElement("Element");
                element.SetAttribute("VersionGuid", versionGuid);

                part = xmlTaskCardSettings.CreateElement("Part");
                part.SetAttribute("Name", name);
                part.SetAttribute("BlockType", blockType.ToString());
                element.AppendChild(part);
                elements.AppendChild(element);
            }

            // Numbers are written with the current culture's integer formatting and replace any
            // earlier values.
            part.SetAttribute("OriginalNumber", orgNum.ToString());
            part.SetAttribute("ActualNumber", actNum.ToString());
            SetElementTaskCardSettingsIfAllowed(controllerTarget, xmlTaskCardSettings);
        }

        /// <summary>
        /// Reset number storage
        /// </summary>
        /// <param name="controllerTarget">The target.</param>
        public void ResetNumberStorage(ICoreObject controllerTarget)
        {
            // Passing null down stores an empty blob, which clears all recorded part numbers for
            // the target.
            if (controllerTarget is null)
            {
                throw new ArgumentNullException(nameof(controllerTarget));
            }
            SetElementTaskCardSettingsIfAllowed(controllerTarget, null);
        }

        private void SetElementTaskCardSettingsIfAllowed(ICoreObject controllerTarget, XmlDocument settingsDocument)
        {
            // Writing is skipped silently when the target does not allow the program information
            // to be stored.
            ProgramInformationDataBL progInfoBl = m_LibraryContentService.LibraryVersionService
                                                    .GetProgramInformationDataBLIfAllowed(controllerTarget);
            if (progInfoBl == null)
            {
                return;
            }

            // A new blob replaces the stored one on every write; with a null document it stays
            // unsaved.
            CoreXmlBlob settingsBlob = new CoreXmlBlob();
            if (settingsDocument != null)
            {
                settingsBlob.SaveFromXmlDocument(settingsDocument);
            }
            progInfoBl.ElementTaskCardSettings = settingsBlob;
        }

        /// <summary>
        /// Patches calls in data blocks already on the target that derive from proxies depending on
        /// libraryInstruction, mapping numInBinary of blockType to newNum.
        /// </summary>
        private static List<CallUpdateInfo> RenumerationPatchOfAlreadyCopiedParts(
            ICoreObject libraryInstruction,
            BlockClass blockType, int numInBinary, int newNum,
            ICoreObject controllerTarget,
            bool postphonePossible,
            IDictionary<ICoreObject, IDictionary<TypeClass, List<UInt16>>> patchedBlocksFxFromNumHt)
        {
            List<CallUpdateInfo> renumerationForCurrentCopy = new List<CallUpdateInfo>();
            // DependsOnInverse links give the proxies that depend on this instruction; the using
            // blocks dispose each collection after it has been walked.
            using (ICoreObjectCollection linkedProxies =
                    libraryInstruction.GetLinkedObjects(CoreLibraryType.DependsOnInverse, GetLinkedObjectsFlags.IgnoreTRef))
            {
                foreach (ICoreObject linkedProxy in linkedProxies)
                {
                    using (ICoreObjectCollection linkedTargetProxies =
                            linkedProxy.GetLinkedObjects(CoreLibraryType.DerivesTo, GetLinkedObjectsFlags.IgnoreTRef))
                    {
                        foreach (ICoreObject linkedTargetProxy in linkedTargetProxies)
                        {
                            if (!linkedTargetProxy.IsTypeOf(IECPLInstructionProxyData.FullName))
                            {
                                continue;
                            }

                            // Proxies of other targets are skipped, so only blocks on this
                            // controller are patched.
                            if (linkedTargetProxy.GetLinkedObject(CoreLibraryType.Target) != controllerTarget)
                            {
                                continue;
                            }

                            using (ICoreObjectCollection blocks =
                                    linkedTargetProxy.GetLinkedObjects(CoreLibraryType.DerivesTo, GetLinkedObjectsFlags.IgnoreTRef))
                            {
                                foreach (ICoreObject block in blocks)
                                {
                                    if (!block.IsTypeOf(CodeBlockData.FullName))
                                    {
                                        continue;
                                    }

                                    // Blocks being deleted or already deleted are left alone.
                                    if (block.GetCoreAttributes().IsDeleting || block.GetCoreAttributes().IsDeleted)
                                    {
                                        continue;
                                    }

                                    var blockInfo = block.GetAttributeSet<IGeneralBlockSourceData>();
                                    // Only DB and Unknown block types are patched; every other
                                    // kind is skipped.
                                    if (blockInfo.BlockType != BlockType.DB
                                        && blockInfo.BlockType != BlockType.Unknown)
                                    {
                                        continue;
                                    }

                                    ICallPatcher callPatcher = CreateCallPatcher(block);
                                    // Each block gets a single update from the number in the
                                    // binary to the new one, both cast to UInt16.
                                    List<CallUpdateInfo> newNumberInfos = new List<CallUpdateInfo>
                                    {
                                        new CallUpdateInfo(blockType, (UInt16)numInBinary, (UInt16)newNum)
                                    };

                                    // Each call replaces the list, so the list returned is the one
                                    // from the last patched block, or the empty list made above
                                    // when none matched.
                                    renumerationForCurrentCopy = PlcLibUtils.PatchCall(callPatcher, newNumberInfos, postphonePossible, patchedBlocksFxFromNumHt, block);
                                }
                            }
                        }
                    }
                }
            }

            return renumerationForCurrentCopy;
        }

        private XmlElement GetLibraryPartRoot(ICoreObject controllerTarget, string versionGuid)
        {
            // Reads a fresh document on every call, so changes made to the returned element are
            // not stored unless that document is written back.
            versionGuid = versionGuid.ToUpperInvariant();
            XmlDocument xmlLibParts = GetLibraryPartInformations(controllerTarget);
            return (XmlElement)xmlLibParts.SelectSingleNode("//LibraryElements/Element[@VersionGuid='" + versionGuid + "']");
        }

        private static XmlElement GetLibraryPartNode(XmlElement partRoot, string name)
        {
            // Returns the first Part child with this name, or null; partRoot must not be null.
            return partRoot.ChildNodes.OfType<XmlElement>().FirstOrDefault(p => p.Name == "Part" && p.GetAttribute("Name") == name);
        }
    }
}
