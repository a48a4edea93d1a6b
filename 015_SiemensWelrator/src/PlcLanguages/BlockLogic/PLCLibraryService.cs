/*
 * Connects PLC controller targets to a system library. It finds library elements and their display
 * versions, lists the callees that a derived block needs, and reloads, loads or unloads library
 * content. It can also reset a target to the latest versions, telling registered services about
 * it, and move per-target version settings in and out as hash-signed XML. Most work goes through
 * the LibraryContentService loaded in Attach and its LibraryVersionService, so Attach must run
 * before any other member. Export writes a SysLibVersions root whose first two children import
 * reads back in order as ElementVersions and LibraryVersions. Update, import and profile change
 * share the same three-event cleanup sequence on a target.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Attributes;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices.FolderService;
using BlockType = Siemens.Welrator.Lang.Model.Idents.BlockType;
using Siemens.Welrator.Lang.LibraryBlock;
using Siemens.Automation.ReleaseManagement;
using Siemens.Welrator.Lang.Make;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Automation.ReleaseManagement.GlobalizationUtilities;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Welrator.Lang.DTypes;
using Siemens.Automation.Utilities;
using Siemens.Automation.ReleaseManagement.Framework.ReleaseNotes;
using Siemens.Welrator.Lang.Symbols.Internal;
using Siemens.Welrator.Lang.Symbols;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.Basics.TransactionSupport;
using Siemens.Welrator.Lang.PlcLibrary;
using Siemens.Welrator.Lang.BlockLogic;
using Siemens.Welrator.Lang.Block;
using Siemens.Welrator.Lang.Types.HwTypes;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Make.TypeSystem;
using Siemens.Automation.Basics.PackageSupport;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.SwTarget;
using Siemens.Welrator.Lang.Library;
using Siemens.Welrator.Lang.HwConfiguration;
using Siemens.Welrator.Lang.HwConfiguration.Interfaces;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ReleaseManagement.StructureSupport;
using Siemens.Welrator.Lang.NamedValueTypes.Internal;
using Siemens.Welrator.Lang.Documents.Invest;
using Siemens.Welrator.Lang.Interfaces;
using Siemens.Welrator.Lang.Documents.DocumentService.TIA.Int;
using Siemens.Welrator.Lang.Types.DOLExternal.Element;
using Siemens.Welrator.Lang.Types.DOLExternal.Hardware;
using Siemens.Welrator.Lang.Documents.DocumentService.Internal;
using Siemens.Welrator.Lang.Make.Internal;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Platform;
using Siemens.Welrator.Lang.Symbols.Internal.NativeSymbolDb;
using Siemens.Welrator.Lang;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.Lang.Toolbox.Umac;
using System.Runtime.Versioning;
using System.Text;
using Siemens.Automation.Basics.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.Umac.BL;
using Siemens.Welrator.Lang.Toolbox.DotNet.Extensions;
using Siemens.Welrator.Lang.Toolbox.Umac.Internal;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Welrator.Lang.SwTarget.Interfaces;
using Siemens.Welrator.Lang.NamedValueTypes.Interfaces;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainModel;
using Siemens.Automation.UserProjectManagement.BL;
using Siemens.Welrator.Lang.ProgramBrowseInformations.TargetData;
using Siemens.Automation.Files;
using Siemens.Automation.ReleaseManagement.Backup;
using Siemens.Automation.CommonServices.Library;
using Siemens.Welrator.Lang.Debug;
using Siemens.Welrator.Lang.Toolbox.Tia.TiaServices;
using Siemens.Welrator.Lang.Toolbox.DotNet;
using Siemens.Welrator.Lang.Toolbox.Tia.TiaExtensions;

#endregion

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryServiceInternal, IPLCLibraryService, IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
    {
        /// <summary>
        /// Set only in Attach and read by almost every member; if Attach has not run, or the loaded
        /// service is not a LibraryContentService, the field is null and members throw
        /// NullReferenceException.
        /// </summary>
        LibraryContentService m_LibraryContentService;
        const string s_LibraryPartInformationsVersion = "V1.0";
        const char s_PartInformationDelimiter = '\t';

        /// <summary>
        /// Looked up from the working context on every access instead of being cached.
        /// </summary>
        private IIECPLSystemfolderService IECPLSystemfolderService
        {
            get { return WorkingContext.GetCommonService<IIECPLSystemfolderService>(); }
        }

        private IFolderService FolderService
        {
            get { return WorkingContext.GetCommonService<IFolderService>(); }
        }

        /// <summary>
        /// Gets the block compile support service through the code block's own locater and casts it
        /// to ICallPatcherFactory, which throws InvalidCastException if that service does not
        /// implement the factory. The patcher is then created for the block's IECPL object, cast to
        /// ICodeBlock.
        /// </summary>
        static ICallPatcher CreateCallPatcher(ICoreObject codeBlock)
        {
            IBlockCompileSupport libSourceCompiler = codeBlock.DlcLocater().GetCommonService<IBlockCompileSupport>();
            ICallPatcherFactory callPatcherFactory = (ICallPatcherFactory)libSourceCompiler;
            return callPatcherFactory.CreateCallPatcher((ICodeBlock)IecplUtilities.GetIECPLObject(codeBlock));
        }


        public bool DisableInvalidVersionIdLookup { get; set; }


        #region Overrides of Dlc

        protected override void Attach()
        {
            // Loads the content service by its service id; the as-cast leaves the field null
            // instead of throwing when the loaded object has another type.
            m_LibraryContentService = WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService") as LibraryContentService;
        }

        #endregion

        /// <summary>
        /// Reads through m_LibraryContentService on each call, so it reflects whatever version
        /// service the content service currently holds.
        /// </summary>
        internal LibraryVersionService LibVersionService { get { return m_LibraryContentService.LibraryVersionService; } }

        internal ILibraryContentService LibContentService { get { return m_LibraryContentService; } }

        /// <summary>
        /// Thin static forward to PlcLibUtils, used to skip targets while handling profile changes.
        /// </summary>
        static bool IsScopeNotOffline(ICoreObject scope)
        {
            return PlcLibUtils.IsScopeNotOffline(scope);
        }

        /// <summary>
        /// Returns the first proxy derived from projectProxy that has the same original part name
        /// (case-insensitive, so "TON" matches "ton"), the same block type and the same target as
        /// scope, or null when none matches.
        /// </summary>
        private static ICoreObject LibraryPartAlreadyInProgram(ICoreObject scope, ICoreObject projectProxy, IGeneralBlockSourceData libraryPartData)
        {
            using (ICoreObjectCollection con = projectProxy.GetLinkedObjects(IECPLLibraryTargetData.DerivesTo, GetLinkedObjectsFlags.Proxy))
            {
                // Nothing derives from the proxy, so no name or type comparison is needed.
                if (con.Count == 0)
                {
                    return null;
                }

                BlockType bt = libraryPartData.BlockType;
                string blockName = libraryPartData.OriginalPartName;

                foreach (ICoreObject co in con)
                {
                    // Linked objects that carry no block source data come back null here and are
                    // skipped rather than causing an exception.
                    IGeneralBlockSourceData existingBlock = co.TryGetAttributeSet<IGeneralBlockSourceData>();
                    if (existingBlock != null &&
                        existingBlock.OriginalPartName.Equals(blockName, StringComparison.OrdinalIgnoreCase) &&
                        existingBlock.BlockType == bt &&
                        co.GetTarget() == scope.GetTarget())
                    {
                        return co;
                    }
                }
            }

            return null;
        }

        #region IPLCLibraryExtensions

        /// <summary>
        /// Searches for the type object with this version guid in a fixed order. It tries the
        /// library context first for instruction types and then for library types. Only if both
        /// miss does it ask the system library resource manager's own persistence, again
        /// instructions first. It returns the type's major and minor version as a display string,
        /// or null when nothing is found.
        /// </summary>
        public string GetDisplayVersion(Guid versionguid)
        {
            ICorePersistence corePersistence = WorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CorePersistence") as ICorePersistence;
            if (corePersistence == null)
            {
                // Without CorePersistence there is no library context to query, so the method
                // fails at once instead of returning null.
                throw new BlockLogicException("Error loading CorePersistence!");
            }

            ICoreContext libContext = corePersistence.LibraryContext;
            string queryString = GetElementWithVersionGuidQueryString(IECPLInstructionData.FullName);
            ICoreObject typeCo = SysLibResourceManager.GetTypeCoreObjectFromLib(corePersistence.CreateQuery(queryString), versionguid, libContext);
            if (typeCo == null)
            {
                queryString = GetElementWithVersionGuidQueryString(IECPLLibraryTypeData.FullName);
                typeCo = SysLibResourceManager.GetTypeCoreObjectFromLib(corePersistence.CreateQuery(queryString), versionguid, libContext);
            }
            if (typeCo == null)
            {
                queryString = GetElementWithVersionGuidQueryString(IECPLInstructionData.FullName);
                SysLibResourceManager sysLibResourceManager = (SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal;
                typeCo = sysLibResourceManager.GetTypeCoreObjectFromLib(sysLibResourceManager.LibPersistence.CreateQuery(queryString), versionguid);
                if (typeCo == null)
                {
                    queryString = GetElementWithVersionGuidQueryString(IECPLLibraryTypeData.FullName);
                    typeCo = sysLibResourceManager.GetTypeCoreObjectFromLib(sysLibResourceManager.LibPersistence.CreateQuery(queryString), versionguid);
                }
                // The built-in check applies only to objects found through the resource manager's
                // persistence; a built-in hit there yields null instead of a version, while hits
                // from the library context are never checked.
                if (typeCo != null && PLCLibraryUtilities.IsBuiltIn(typeCo))
                {
                    return null;
                }
            }

            if (typeCo != null)
            {
                ICoreLibTypeAttributes typeAttributes = typeCo.GetAttributeSet<ICoreLibTypeAttributes>();
                return LcsResourceManager.MajorMinorVersionToDisplayVersion(typeAttributes.MajorVersion, typeAttributes.MinorVersion);
            }

            return null;
        }

        /// <summary>
        /// Works in two steps: first it resolves the version id of the type on this controller
        /// target, then it asks for the display version of that id; a null id means the type has no
        /// version on the target and ends the lookup.
        /// </summary>
        public string GetDisplayVersion(Guid typeguid, ICoreObject controllertarget)
        {
            string sVersionId = m_LibraryContentService.LibraryVersionService.GetLibVersion(typeguid, controllertarget);

            if (sVersionId == null)
            {
                return null;
            }

            return m_LibraryContentService.LibraryVersionService.GetVisualizationElementDisplayVersionByTypeGuid(controllertarget, typeguid, sVersionId);
        }

        /// <summary>
        /// Resolves the FB and FC blocks in the same PLC program that a library-derived code block
        /// calls. It reads them from expando attributes stored on the block. The argument must be a
        /// CodeBlockData that has an IsDerivedFrom link and a target, or an exception is thrown.
        /// The result holds each found callee once, in the order of the stored callee indices.
        /// </summary>
        public IList<ICoreObject> GetNeededFxInPnv(ICoreObject libraryObjectInPnV)
        {
            List<ICoreObject> lResult = new List<ICoreObject>();
            if (libraryObjectInPnV == null)
            {
               throw new ArgumentNullException("libraryObjectInPnV");
            }
            if (!libraryObjectInPnV.IsTypeOf(CodeBlockData.FullName))
            {
                throw new ArgumentException(string.Format("Argument is not a '{0}'", CodeBlockData.FullName), "libraryObjectInPnV");
            }
            if (libraryObjectInPnV.GetLinkedObject(CodeBlockData.IsDerivedFrom) == null)
            {
                throw new ArgumentException("Argument is not a 'System Library Element Instance'", "libraryObjectInPnV");
            }
            ICoreObject coPnV = libraryObjectInPnV.GetTarget();
            if (coPnV == null)
            {
               throw new BlockLogicException("Error getting the target!");
            }
            // Direct cast, so an attribute set that is not an IGenericAttributeSet throws
            // InvalidCastException.
            IGenericAttributeSet exandableInformation = (IGenericAttributeSet) libraryObjectInPnV.GetAttributeSet(typeof(IExpandoInformationData));
            int iCalleeCount = 0;
            // The count is read only when a first callee reference exists as a string; otherwise
            // iCalleeCount stays 0 and an empty list is returned. The stored count must be a boxed
            // int, since it is unboxed directly.
            if (exandableInformation.GetAttribute("CalleeRef_0") is string)
            {
                //Read Number of referenced callees
                iCalleeCount = (int) exandableInformation.GetAttribute("NumberOfReferencedCallees");
            }

            // With NumberOfReferencedCallees = 2, the loop reads CalleeRef_0 with CalleeName_0,
            // then CalleeRef_1 with CalleeName_1, and runs one query per pair.
            for (int i = 0; i < iCalleeCount; i++)
            {
                string sCalleeGuid = exandableInformation.GetAttribute("CalleeRef_" + i.ToString()) as string;
                string sCalleeName = exandableInformation.GetAttribute("CalleeName_" + i.ToString()) as string;
                // Builds a query over the target's own software objects. The callee name goes
                // inside single quotes and the guid string inside Guid({...}), so the stored guid
                // must be in a form that Guid() accepts without braces.
                string sQuery = "USING Siemens.Automation.DomainModel USING Siemens.Automation.ObjectFrame USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents SELECT block.OBJECTS ";
                sQuery += string.Format("FROM OBJECTS({0}) ta, ta->SWObjectsBelongingToMe<{1}> block ", coPnV.GetObjectType().FullName, CodeBlockData.FullName);
                sQuery += "WHERE ( block.IGeneralBlockSourceData.BlockType = Enum(BlockType.FB) OR block.IGeneralBlockSourceData.BlockType = Enum(BlockType.FC) ) ";
                sQuery += "AND block.IGeneralBlockSourceData.OriginalPartName = '" + sCalleeName + "' ";
                sQuery += "AND block.ICoreTypeObjectAttributes.VersionId = Guid({" + sCalleeGuid + "})";

                IQueryExpression calleeExpression = coPnV.Context.Persistence.CreateQuery(sQuery);
                // The query is scoped to the single target object coPnV, and the collection is
                // disposed when the block ends.
                using (ICoreObjectCollection blocks = coPnV.Context.GetCoreObjectCollection(calleeExpression, new ICoreObject[] { coPnV }, CollectionFlag.None))
                {
                    // No match adds nothing for this callee, while two or more matches mean the
                    // name and version id are ambiguous in the program, which throws.
                    if (blocks.Count > 1)
                    {
                        throw new BlockLogicException("Error getting the referenced callee '"+sCalleeName+"' with guid '"+sCalleeGuid+"'. Is not unique in PLC program!");
                    }
                    foreach (ICoreObject calleeProxy in blocks)
                    {
                        // Two callee entries can resolve to the same block, and this check keeps
                        // that block in the result only once.
                        if (!lResult.Contains(calleeProxy))
                        {
                            lResult.Add(calleeProxy);
                        }
                    }
                }
            }

            return lResult;
        }

        /// <summary>
        /// The argument must be a non-null instruction proxy that is not a TRef. The result is true
        /// only when the instruction it derives from is forbidden for customers and no version of
        /// the internal library is installed (null or an empty array). Every other case returns
        /// false.
        /// </summary>
        public bool IsCostumerForbiddenInstructionCall(ICoreObject instructionProxy)
        {
            if (instructionProxy == null || instructionProxy.IsTRef || !instructionProxy.IsTypeOf(IECPLInstructionProxyData.FullName))
            {
                throw new ArgumentException("Unexpected value", "instructionProxy");
            }

            ICoreObject co = instructionProxy.GetLinkedObject(CoreObject.IsDerivedFrom);
            if (PLCLibraryUtilities.IsCustomerForbiddenInstruction(co))
            {
                string[] versions = m_LibraryContentService.LibraryVersionService.GetInstalledLibraryVersions(LibraryContentService.s_libGuidInternalLibrary);

                if (versions == null || versions.Length == 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region IPLCLibraryService implementation
        /// <summary>
        /// Reloads the content with a null argument and clears
        /// m_KeyReferenceListOperandSoftwareTypeHt in the same step, so the table is emptied on
        /// every reload path, including LoadLib and ProjectProfileChanged.
        /// </summary>
        public void ReloadLibraryContent()
        {
            m_LibraryContentService.ReloadLibraryContent(null);
            m_KeyReferenceListOperandSoftwareTypeHt.Clear();
        }

        /// <summary>
        /// The order matters here. Content is reloaded first, then the system library is loaded
        /// through the resource manager. After that, a profile-changed event with notification
        /// enabled is fired for every target in the returned persistence's project context.
        /// </summary>
        public void LoadLib()
        {
            ReloadLibraryContent();
            SysLibResourceManager sysLibResourceManager = (SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal;
            ICorePersistence corePersistence = sysLibResourceManager.LoadLib();
            foreach (ICoreObject controllerTarget in corePersistence.ProjectContext.EnumerateAllTargets())
            {
                m_LibraryContentService.FireProjectProfileChangedEvent(controllerTarget, true);
            }
        }

        /// <summary>
        /// Only unloads through the resource manager; unlike LoadLib it neither reloads content nor
        /// fires events.
        /// </summary>
        public void UnLoadLib()
        {
            ((SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal).UnLoadLib();
        }

        /// <summary>
        /// Resets stored versions on the target, runs the cleanup events, then notifies every
        /// service registered for IUpdatePlcToLatestVersionNotification. It finishes by logging an
        /// info message. The first non-Ok result from a service is returned at once, so later
        /// services are not notified and no message is logged.
        /// </summary>
        public CommandResult UpdatePlcToLatestVersion(ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            m_LibraryContentService.LibraryVersionService.ResetVersionsOnControllerTarget(controllerTarget);

            CleanupControllerTarget(controllerTarget);

            // Notify all DLC that have implemented IUpdatePlcToLatestVersionNotification
            var libraryPlcDlcFilter = new DlcLoadFilter
            {
                InterfaceIds = new List<string>(1) { typeof(IUpdatePlcToLatestVersionNotification).FullName }
            };
            IEnumerable<IDlcMetaInfo> notificationFunctionalUnits = WorkingContext.DlcManager.FindDlcMetaInfos(libraryPlcDlcFilter);

            foreach (IDlcMetaInfo functionalUnitInfo in notificationFunctionalUnits)
            {
                // The cast to IDlc throws InvalidCastException if the loaded service is not a DLC,
                // while a null load result is simply skipped.
                IDlc functionalUnit = (IDlc)WorkingContext.DlcManager.Load(functionalUnitInfo.ServiceId);

                if (functionalUnit != null)
                {
                    // Starts as Ok, so a service that matches the filter but does not implement
                    // the notification interface counts as a success.
                    CommandResult notificationFlag = new CommandResult(CommandReturnCodes.Ok);

                    var notification = functionalUnit as IUpdatePlcToLatestVersionNotification;
                    if (notification != null)
                    {
                        notificationFlag = notification.NotifyUpdatePlcToLatestVersion(controllerTarget);
                    }
                    // if DLC is not needed ==> unload it
                    if ((functionalUnitInfo.Mode == DlcMode.SingletonNever) &&
                        !WorkingContext.DlcManager.Unload(functionalUnit))
                    {
                        throw new BlockLogicException("SingletonNever DLC could not be unloaded");
                    }

                    // Checked after the unload step, so a SingletonNever service that reports
                    // failure has already been unloaded when its result is returned.
                    if (notificationFlag.ReturnCode != CommandReturnCodes.Ok)
                    {
                        // one DLC has failed
                        return notificationFlag;
                    }
                }
            }

            // Message text comes from a resource key, filled with the current project display
            // version and the target's name.
            MultiLanguageString notificationMessage = new MultiLanguageString("BL_ResetVersionsOnControllerTarget",
                "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.FeedbackBlocklogic",
                m_LibraryContentService.LibraryVersionService.LCSResourceManager.CurrentProjectDisplayVersion,
                controllerTarget.GetName());

            IFeedbackService feedback = WorkingContext.GetCommonService<IFeedbackService>();

            // LogDirect may return no cell, and only a returned cell is flushed for automatic
            // display.
            IMessageCell cell = feedback.DefaultContext.LogDirect(MessageClass.Info, 4711, 4711,
                notificationMessage, (MultiLanguageString)null, false, (ILocationNavigator)null);
            if(cell != null)
            {
                cell.FlushDelayed(feedback.DefaultContext, DisplayStrategy.AutoShow);
            }

            return new CommandResult(CommandReturnCodes.Ok);
        }

        /// <summary>
        /// Explicit interface entry that forwards to the private cleanup so internal callers share
        /// the same event sequence.
        /// </summary>
        void IPLCLibraryServicePrivate.CleanupControllerTarget(ICoreObject controllerTarget)
        {
            CleanupControllerTarget(controllerTarget);
        }

        /// <summary>
        /// Fires the element-deleted notification, updates exchanged-object handling with both
        /// flags false, and then fires the deleted event, always in this order.
        /// ProjectProfileChanged repeats the same three calls inline.
        /// </summary>
        private void CleanupControllerTarget(ICoreObject controllerTarget)
        {
            IMDDServiceFactoryInternal mddService = controllerTarget.GetCommonService<IMDDServiceFactoryInternal>();

            mddService.FireOnLibElementDeletedEvent(controllerTarget);
            mddService.UpdateExchangedObjectHandling(controllerTarget, false, false);
            mddService.FireLibElementDeletedEvent(controllerTarget);

        }

        /// <summary>
        /// Always reloads library content, even when profiled is false. Only when profiled is true
        /// does it require a ProjectData object and walk its targets.
        /// </summary>
        public void ProjectProfileChanged(ICoreObject project, bool profiled, bool doNotification,
            IProfileChangedHandler handler)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }
            ReloadLibraryContent();

            if (profiled)
            {
                if (!project.GetObjectType().IsTypeOf(ProjectData.FullName))
                {
                    throw new ArgumentException("Parameter project is not of type ProjectData!", "project");
                }
                foreach (ICoreObject controllerTarget in project.Context.EnumerateAllTargets())
                {
                    // Targets for which IsScopeNotOffline is true, or on which IECPL is disabled,
                    // get no handler call, no cleanup and no event.
                    if (IsScopeNotOffline(controllerTarget) || VersionInfo.IsIECPLDisabledForTarget(controllerTarget))
                    {
                        continue;
                    }
                    // Hands the handler the target's PLC library view; the casts throw
                    // InvalidCastException if the target info is not an IPLCInfo or its PlcLibrary
                    // is not an IPlcLibTargetAccessInternal.
                    handler.OnProfileChanged((IPlcLibTargetAccessInternal)((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).PlcLibrary);

                    // Cleanup events run only when notification is requested, but the
                    // profile-changed event below fires for every processed target either way.
                    if (doNotification)
                    {
                        IMDDServiceFactoryInternal mddService = controllerTarget.GetCommonService<IMDDServiceFactoryInternal>();

                        mddService.FireOnLibElementDeletedEvent(controllerTarget);
                        mddService.UpdateExchangedObjectHandling(controllerTarget, false, false);
                        mddService.FireLibElementDeletedEvent(controllerTarget);
                    }
                    m_LibraryContentService.FireProjectProfileChangedEvent(controllerTarget, doNotification);
                }
            }
        }

        /// <summary>
        /// Writes the whole document into a memory buffer first, because the hash is computed over
        /// the finished content. The hashed stream is then copied into the caller's stream, which
        /// is flushed but not closed.
        /// </summary>
        public void ExportXml(Stream stream, ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            using (MemoryStream targetStreamInner = new MemoryStream())
            {
                using (XmlTextWriter writer = new XmlTextWriter(targetStreamInner, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 4;
                    // Passing true writes standalone="yes" into the XML declaration.
                    writer.WriteStartDocument(true);

                    ExportXml(writer, controllerTarget);

                    // Flushing the writer before hashing moves its buffered output into
                    // targetStreamInner; without it the hash would cover an incomplete document.
                    writer.Flush();
                    targetStreamInner.Flush();

                    //get signed stream
                    Stream targetStream = XmlHashing.HashXmlStream(targetStreamInner);

                    //copy to target
                    targetStream.CopyTo(stream);

                    stream.Flush();
                }
            }
        }

        /// <summary>
        /// Writes a SysLibVersions root carrying the PLC family of the target and the executing
        /// assembly's version. Three settings documents follow: element task card settings, library
        /// task card settings and element version storage. The first two must stay in this order,
        /// because ImportXml reads them back in sequence.
        /// </summary>
        void ExportXml(XmlTextWriter writer, ICoreObject controllerTarget)
        {
            writer.WriteStartElement("SysLibVersions");
            writer.WriteAttributeString("PlcFamily", LCSDefines.GetLibraryPLCFamily(controllerTarget));
            writer.WriteAttributeString("ExportVersion", Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // The program information out value is required by the getters but not needed for
            // export, so all three calls share one discarded variable.
            ProgramInformationDataBL dummy;
            writer.WriteNode(m_LibraryContentService.LibraryVersionService.GetElementTaskCardSettings(controllerTarget,
                out dummy).CreateNavigator(), true);
            writer.WriteNode(m_LibraryContentService.LibraryVersionService.GetLibraryTaskCardSettings(controllerTarget,
                out dummy).CreateNavigator(), true);
            writer.WriteNode(m_LibraryContentService.LibraryVersionService.GetLibraryElementVersionStorage(controllerTarget,
                out dummy).CreateNavigator(), true);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Normalizes the object to its target, then imports with cleanStorage true and cleanTarget
        /// false, so stored versions are reset before freezing and no cleanup events fire.
        /// </summary>
        public void ImportXmlForSysLibConvert(Stream stream, ICoreObject controllerTarget)
        {
            if (controllerTarget == null) { throw new ArgumentNullException("controllerTarget"); };
            if (stream == null) { throw new ArgumentNullException("stream"); };
            controllerTarget = controllerTarget.GetTarget();
            ImportXmlInternal(stream, controllerTarget, true, false);
        }

        void IPLCLibraryServicePrivate.ImportXml(Stream stream, ICoreObject controllerTarget)
        {
            ImportXml(stream, controllerTarget);
        }

        /// <summary>
        /// Unlike the convert path, this import keeps existing stored versions, does not normalize
        /// through GetTarget, and runs the cleanup events afterwards.
        /// </summary>
        private void ImportXml(Stream stream, ICoreObject controllerTarget)
        {
            if (controllerTarget == null) { throw new ArgumentNullException("controllerTarget"); };
            if (stream == null) { throw new ArgumentNullException("stream"); };
            ImportXmlInternal(stream, controllerTarget, false, true);
        }

        /// <summary>
        /// Verifies the hash before parsing, and a failed check throws. Only the verified stream
        /// that VerifyXmlStreamHash returns is read further.
        /// </summary>
        private void ImportXmlInternal(Stream stream, ICoreObject controllerTarget, bool cleanStorage, bool cleanTarget)
        {
            Stream targetStreamVerified;

            //verify stream hash
            if (!XmlHashing.VerifyXmlStreamHash(stream, out targetStreamVerified))
            {
                //hash check failed
                throw new BlockLogicException("Corrupted XML! In case it is caused by editing: Don't touch this XML otherwise TIA portal will have malfunctions!");
            }

            //load xml
            using (XmlTextReader reader = new XmlTextReader(targetStreamVerified))
            {
                // Significant whitespace handling drops indentation-only whitespace, so the Read
                // calls in ImportXml and ImportProgramInformationDataXml land on elements rather
                // than on the whitespace between them.
                reader.WhitespaceHandling = WhitespaceHandling.Significant;
                ImportXml(reader, controllerTarget, cleanStorage, cleanTarget);
            }
        }

        /// <summary>
        /// Advances the reader by one node and requires an element with the expected name. It then
        /// reads that element's outer XML through a subtree reader and loads it into a new
        /// document. ImportXml calls it twice in a row, expecting ElementVersions and then
        /// LibraryVersions.
        /// </summary>
        private static XmlDocument ImportProgramInformationDataXml(XmlReader reader, string name)
        {
            reader.Read();
            if (reader.Name != name)
            {
                throw new BlockLogicException("Faulty XML: Tag is not " + name + "!");
            }
            XmlReader subtreeReader = reader.ReadSubtree();
            subtreeReader.Read(); // hop to the start tag
            string contentData = subtreeReader.ReadOuterXml();
            SecureXmlDocument xmlDocument = new SecureXmlDocument();
            xmlDocument.LoadXml(contentData);
            return xmlDocument;
        }

        void IPLCLibraryServicePrivate.RetrieveActiveElementVersions(ICoreObject controllerTarget, XmlDocument elementSettingsDocument, XmlDocument librarySettingsDocument, IDictionary<Guid, Guid> activeElementVersions, IDictionary<Guid, Guid> activeElementVersionsWithConflicts)
        {
            RetrieveActiveElementVersions(controllerTarget,
                elementSettingsDocument, librarySettingsDocument,
                activeElementVersions, activeElementVersionsWithConflicts);
        }

        /// <summary>
        /// For each Library in the library settings, it takes the element settings carrying the
        /// same LibGuid. It keeps only types known for the target's PLC family section, picks the
        /// version node matching the library's display version, and records typeGuid to versionGuid
        /// when that version is known for the type. A second pass then moves conflicting pairs into
        /// the conflicts dictionary.
        /// </summary>
        private void RetrieveActiveElementVersions(ICoreObject controllerTarget,
            XmlDocument elementSettingsDocument, XmlDocument librarySettingsDocument,
            IDictionary<Guid, Guid> activeElementVersions, IDictionary<Guid, Guid> activeElementVersionsWithConflicts)
        {
            string sectionName = LCSDefines.GetLibraryPLCFamily(controllerTarget);
            XmlNodeList libraries = librarySettingsDocument.SelectNodes("//LibraryVersions/Library");
            if (libraries != null)
            {
                foreach (XmlElement library in libraries)
                {
                    string sLibGuid = library.GetAttribute("LibGuid");
                    XmlNodeList elements =
                        elementSettingsDocument.SelectNodes("//ElementVersions/LibElement[@LibGuid='" +
                                                            sLibGuid + "']");
                    if (elements != null)
                    {
                        foreach (XmlElement elementSetting in elements)
                        {
                            Guid typeGuid = new Guid(elementSetting.GetAttribute("TypeGuid"));
                            LcsResourceManager.TypeInfoContainer typeInfo;
                            if (m_LibraryContentService.LibraryVersionService.TryGetTypeInfo(sectionName, typeGuid, out typeInfo))
                            {
                                string displayVersion = library.GetAttribute("DisplayVersion");
                                // The display version must contain at least one dot; "2.1" gives
                                // major "2" and minor "1", while a value without a dot makes
                                // displayVersionSplit[1] throw IndexOutOfRangeException.
                                string[] displayVersionSplit = displayVersion.Split('.');
                                bool switchMinor = false;
                                string switchText = library.GetAttribute("SwitchMinor");
                                if (!string.IsNullOrEmpty(switchText))
                                {
                                    // bool.Parse accepts "True" or "false" in any casing and
                                    // throws FormatException for anything else; a missing or empty
                                    // attribute leaves switchMinor false.
                                    switchMinor = bool.Parse(switchText);
                                }
                                string xPath = LibraryVersionService.GetLibElementVersionString(displayVersionSplit[0], displayVersionSplit[1], switchMinor);
                                XmlElement versionSetting = (XmlElement)elementSetting.SelectSingleNode(xPath);
                                if (versionSetting != null)
                                {
                                    Guid versionGuid = new Guid(versionSetting.GetAttribute("VersionGuid"));
                                    // A version guid the type info does not list is silently
                                    // skipped, so that element gets no active version.
                                    if (typeInfo.VersionGuidDisplayVersionHt.ContainsKey(versionGuid))
                                    {
                                        activeElementVersions.Add(typeGuid, versionGuid);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Walks from the last entry to the first by index, removing conflicting pairs as it
            // goes. Each CheckForConflicts call receives the already reduced dictionary, so
            // entries checked later are compared only against pairs that have not been moved out.
            for (int i = activeElementVersions.Count; i > 0; i--)
            {
                KeyValuePair<Guid, Guid> pair = activeElementVersions.ElementAt(i - 1);
                Guid typeGuid = pair.Key;
                Guid versionGuid = pair.Value;
                if (m_LibraryContentService.LibraryVersionService.CheckForConflicts(sectionName, typeGuid, versionGuid, activeElementVersions))
                {
                    activeElementVersions.Remove(typeGuid);
                    activeElementVersionsWithConflicts.Add(typeGuid, versionGuid);
                }
            }

        }

        /// <summary>
        /// Collects the active and conflicting versions from the imported documents before touching
        /// storage. It then freezes every conflicting pair first, followed by every conflict-free
        /// pair, each with the flag set to true.
        /// </summary>
        private void RetrieveAndStoreActiveElementVersions(ICoreObject controllerTarget,
            XmlDocument elementTaskCardSettingsCurrent, XmlDocument libraryTaskCardSettingsCurrent, bool cleanStorage)
        {
            IDictionary<Guid, Guid> activeElementVersions = new PEDictionary<Guid, Guid>();
            IDictionary<Guid, Guid> activeElementVersionsWithConflicts = new PEDictionary<Guid, Guid>();

            RetrieveActiveElementVersions(controllerTarget,
                elementTaskCardSettingsCurrent, libraryTaskCardSettingsCurrent,
                activeElementVersions, activeElementVersionsWithConflicts);

            // Resetting after retrieval but before freezing means the reset clears older stored
            // versions without erasing the ones this import writes.
            if (cleanStorage)
            {
                m_LibraryContentService.LibraryVersionService.ResetVersionsOnControllerTarget(controllerTarget);
            }

            foreach (Guid key in activeElementVersionsWithConflicts.Keys)
            {
                m_LibraryContentService.FreezeLibAndElementVersion(controllerTarget, key, activeElementVersionsWithConflicts[key], true);
            }

            foreach (Guid key in activeElementVersions.Keys)
            {
                m_LibraryContentService.FreezeLibAndElementVersion(controllerTarget, key, activeElementVersions[key], true);
            }
        }

        /// <summary>
        /// The first Read may land on the XML declaration, so one more Read is allowed to reach the
        /// root; anything else before SysLibVersions makes the import fail.
        /// </summary>
        private void ImportXml(XmlReader reader, ICoreObject controllerTarget, bool cleanStorage, bool cleanTarget)
        {
            reader.Read();
            if (reader.Name != "SysLibVersions")
            {
                reader.Read();
            }
            if (reader.Name != "SysLibVersions")
            {
                throw new BlockLogicException("Faulty XML: StartTag is not SysLibVersions!");
            }
            XmlDocument elementTaskCardSettingsCurrent =
                ImportProgramInformationDataXml(reader, "ElementVersions");
            XmlDocument libraryTaskCardSettingsCurrent =
                ImportProgramInformationDataXml(reader, "LibraryVersions");

            RetrieveAndStoreActiveElementVersions(controllerTarget, elementTaskCardSettingsCurrent, libraryTaskCardSettingsCurrent, cleanStorage);

            // Cleanup runs only after the imported versions are stored.
            if (cleanTarget)
            {
                CleanupControllerTarget(controllerTarget);
            }
        }
        #endregion

        #region IPLCLibraryServiceInternal implementation

        /// <summary>
        /// Looks up by block class and number with the last flag false; GetConflictFreePlcSfx makes
        /// the same lookup with true. A hit is wrapped in a PLCLibraryElement and a miss returns
        /// null.
        /// </summary>
        public IPLCLibraryElement FindPlcLibraryElement(BlockClass blockType, int number, ICoreObject controllerTarget)
        {
            ICoreObject libVersion = m_LibraryContentService.FindLibraryElement(blockType, number, controllerTarget, false);
            if (libVersion != null)
            {
                return new PLCLibraryElement(libVersion, true);
            }

            return null;
        }

        public IPLCLibraryElement GetConflictFreeSfx(Guid typeGuid, ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            ICoreObject libVersion = m_LibraryContentService.GetConflictFreeSfx(typeGuid, controllerTarget);
            if (libVersion != null)
            {
                return new PLCLibraryElement(libVersion, true);
            }

            return null;
        }

        /// <summary>
        /// Only SFB and SFC classes are accepted; any other block class throws instead of returning
        /// null.
        /// </summary>
        public IPLCLibraryElement GetConflictFreePlcSfx(BlockClass blockType, int number, ICoreObject controllerTarget)
        {
            switch (blockType)
            {
                case BlockClass.PLC_SFB:
                case BlockClass.PLC_SFC:
                    ICoreObject libVersion = m_LibraryContentService.FindLibraryElement(blockType, number, controllerTarget, true);
                    if (libVersion != null)
                    {
                        return new PLCLibraryElement(libVersion, true);
                    }
                    return null;
                default :
                    throw new BlockLogicException("Blocktype '" + blockType.ToString() + "' is not supported by GetConflictFreeSfx!");
            }
        }

        /// <summary>
        /// Passes straight through and returns the raw core object rather than a PLCLibraryElement
        /// wrapper.
        /// </summary>
        public ICoreObject FindBlock(BlockClass blockType, int number, ICoreObject controllerTarget)
        {
            return m_LibraryContentService.FindBlock(blockType, number, controllerTarget);
        }

        #endregion

        #region IPLCLibraryService implementation

        /// <summary>
        /// A null name throws, but a null controllerTarget or namespace is passed unchanged to
        /// FindLibElementInternal; a found version is wrapped and a miss returns null.
        /// </summary>
        public IPLCLibraryElement FindPlcLibraryElement(string blockName, ICoreObject controllerTarget, LibraryElementNamespace libNamespace)
        {
            if (blockName == null)
            {
                throw new ArgumentNullException("blockName");
            }

            ICoreObject libVersion = FindLibElementInternal(blockName, controllerTarget, libNamespace);
            if (libVersion != null)
            {
                return new PLCLibraryElement(libVersion, true);
            }

            return null;
        }

        #endregion
    }
}
