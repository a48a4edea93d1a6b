/*
 * Carries out the two synchronize commands of a compare view, which copy, delete, download or
 * upload objects so that one side of a left/right pair matches the other. The command processor
 * first calls IsResponsible, then UpdateCommandUI, which works out enablement through
 * UpdateUIForSeletedAction. Execute then sends the command to ExecuteOnlineSync when the right
 * root is online, and to ExecuteOfflineSync otherwise. Both paths turn each selected pair into a
 * SyncAction through GetSyncAction and finish in bulk delete, clipboard copy or load commands.
 * GetService hands out an ACP mapping provider whose callback, GetAcpOperationInfo, also stores
 * the two roots in fields for the online ACP path. Every service lookup goes through the working
 * context that the IDlc Attach method stores, so the instance must be attached before any command
 * runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.ProgUnit;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Welrator.Lang.Umac.DOLInternal.Util.AcpRootObjectSupport;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Command target and loadable component in one. One instance keeps the working context it was
    /// attached to, lazily cached project services and the left and right roots of the most recent
    /// ACP query.
    /// </summary>
    internal sealed class LeftRightSync : IServiceProvider, ICommandTarget, IDlc
    {
        #region fields
        /// <summary>
        /// Set once in a constructor; Clone passes this same facade on to the new instance.
        /// </summary>
        private readonly IIecplFacade m_IecplFacade;
        private readonly ICoreExtensionFacade m_CoreExtensionFacade;
        /// <summary>
        /// Written only by GetAcpOperationInfo; GetAcpOperationInfoFromOnlineTarget uses the left
        /// root as the ACP subject for every action except LeftOnly.
        /// </summary>
        private IBrowsable m_LeftRoot;
        /// <summary>
        /// Written only by GetAcpOperationInfo, where a non-null online right root selects the
        /// online ACP path.
        /// </summary>
        private IBrowsable m_RightRoot;
        /// <summary>
        /// The only two command IDs this target accepts. GetSyncAction treats any ID other than
        /// LeftToRight as the right-to-left direction.
        /// </summary>
        internal const string LeftToRight = "Compare.SyncLeftToRight";
        internal const string RightToLeft = "Compare.SyncRightToLeft";
        /// <summary>
        /// Marker value in the online load dictionary and the default online ACP operation name.
        /// ValidateBrowsableObjectAndAcpOperationName skips every entry whose operation is
        /// Download.
        /// </summary>
        private const string Download = "Download";
        private const string Upload = "Upload";
        /// <summary>
        /// Delete command ID used by ExecuteBulkDelete for non-tag objects, unless the deletion is
        /// online and on the right side.
        /// </summary>
        private const string OfflineDelete = "IECPL.Prepare.CommonDelete";
        /// <summary>
        /// Command ID used by ExecuteBulkDelete for tag tables and single tags, which are always
        /// deleted through this separate command.
        /// </summary>
        private const string TagDelete = "Common.Delete";
        /// <summary>
        /// Chosen only when ExecuteBulkDelete runs with isOnline true and isLeftSide false, which
        /// means objects that exist only on the online device.
        /// </summary>
        private const string OnlineDeleteRight = "Common.OnlineDelete";

        /// <summary>
        /// Resolved lazily by EnvironmentRootObject from m_WorkingContext; stays null until the
        /// first access.
        /// </summary>
        private IPrimaryProjectManager m_PrimaryProjectManager;

        /// <summary>
        /// Cached by LoadCommandExtension after the first successful load.
        /// </summary>
        private ILoadCommandExtension m_LoadCommandExtension;
        /// <summary>
        /// Cached by WorkingContextScopeProject only once a non-null context has been found.
        /// </summary>
        private IWorkingContext m_WorkingContextScopeProject;

        /// <summary>
        /// Runtime type name compared with GetType().FullName of selected browsables;
        /// ExtractPairsFromSyncCmd drops every pair whose left or right side has this type.
        /// </summary>
        private const string StandardVirtualFolder =
            "Siemens.Automation.DomainServices.FolderService.StandardVirtualFolder";

        /// <summary>
        /// Runtime type name of plain folders; ExtractPairsFromSyncCmd still yields such pairs
        /// online but drops them in the offline case.
        /// </summary>
        private const string FolderData = "PE.Siemens.Automation.DomainModel.FolderDataImplementation";
        private Helper m_Helper;
        /// <summary>
        /// Built on the same Helper instance as m_Helper, so both share one helper per sync target.
        /// </summary>
        private UnitCompareHelper m_UnitCompareHelper;

        /// <summary>
        /// Set by Attach and cleared by Detach; the system folder service, the command processor,
        /// the extension points and the project manager are all resolved through it.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Once this flag or m_DetachCalled is set, CheckForDetach throws, so ClassName and
        /// WorkingContext fail after teardown has started.
        /// </summary>
        private bool m_PreDetachCalled;
        private bool m_DetachCalled;
        #endregion
        
        #region constructor

        /// <summary>
        /// Uses the process-wide facade singletons; Clone uses the other constructor so a cloned
        /// target keeps the facades of its origin.
        /// </summary>
        private LeftRightSync()
        {
            m_IecplFacade = IecplUtilitiesFacade.Instance;
            m_CoreExtensionFacade = CoreExtensionFacade.Instance;
            m_Helper = new Helper();
            m_UnitCompareHelper = new UnitCompareHelper(m_Helper);
        }

        private LeftRightSync(IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
        {
            m_IecplFacade = iecplFacade;
            m_CoreExtensionFacade = coreExtensionFacade;
            m_Helper = new Helper();
            m_UnitCompareHelper = new UnitCompareHelper(m_Helper);
        }
        #endregion

        #region ICommandTarget
        /// <summary>
        /// Only IAcpMappingProvider is served. The provider is created with GetAcpOperationInfo as
        /// its callback, so it computes operations per command later rather than now. Every other
        /// service type gets null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IAcpMappingProvider))
            {
                return AcpMappingProviderFactory.Create(GetAcpOperationInfo);
            }

            return null;
        }

        /// <summary>
        /// Finds the folder a copied object should land in on the destination side. When the source
        /// has a master copy of its visible part, that master copy replaces the source, so the
        /// resolver is picked by the master copy's kind. The target browsable may be null, as
        /// HandleLibraryTypeCreation passes it.
        /// </summary>
        private ICoreObject GetTargetFolder(IBrowsable sourceRootBrowsable, IBrowsable targetRootBrowsable, IBrowsable sourceBrowsable, IBrowsable targetBrowsable)
        {
            // Takes the browsable itself when it is a core object, otherwise the core object it
            // provides as a service.
            var masterCopyOfVisiblePart =
                (sourceBrowsable as ICoreObject ??
                 sourceBrowsable.GetService<ICoreObject>()).GetMasterCopyOfVisiblePart();
            if (masterCopyOfVisiblePart != null)
            {
                sourceBrowsable = (IBrowsable)masterCopyOfVisiblePart;
            }
            
            var targetFolderResolver = GetTargetFolderResolver(sourceBrowsable);
            // All four arguments are converted to core objects first, because resolvers work on
            // core objects only.
            return GetTargetFolderFromResolver(targetFolderResolver, GetCoreObject(sourceRootBrowsable), GetCoreObject(targetRootBrowsable), GetCoreObject(sourceBrowsable), GetCoreObject(targetBrowsable));
        }

        /// <summary>
        /// Single conversion point from browsable to core object; the facade call is made with its
        /// flag set to false.
        /// </summary>
        private ICoreObject GetCoreObject(IBrowsable browsable)
        {
            return m_IecplFacade.GetCoreObjectFromBrowsable(browsable, false);
        }

        private static ICoreObject GetTargetFolderFromResolver(ITargetFolderResolver targetFolderResolver,
            ICoreObject sourceRoot, ICoreObject targetRoot, ICoreObject source, ICoreObject target)
        {
            return targetFolderResolver.Resolve(sourceRoot, targetRoot, source, target);
        }
        
        /// <summary>
        /// Picks a resolver strategy by object kind. The tests run in a fixed order and the first
        /// match wins, so an object that would match two kinds gets the earlier resolver. Anything
        /// unmatched gets a NullTargetFolderResolver.
        /// </summary>
        private ITargetFolderResolver GetTargetFolderResolver(IBrowsable sourceBrowsable)
        {
            var browsableCoreObject = sourceBrowsable as ICoreObject ?? sourceBrowsable.GetService<ICoreObject>();

            if (m_Helper.IsTag(browsableCoreObject))
            {
                return new TargetFolderResolverForTags();
            }

            if (m_Helper.IsTagTable(browsableCoreObject))
            {
                return new TargetFolderResolverForTagTables(m_CoreExtensionFacade);
            }

            if (m_Helper.IsUdt(browsableCoreObject) || m_Helper.IsNamedValueTypeDocument(browsableCoreObject))
            {
                return new TargetFolderResolverForUserDataTypes(m_CoreExtensionFacade);
            }

            if (m_Helper.IsTechnologicalObject(browsableCoreObject))
            {
                return new TargetFolderResolverForTechnologicalObjects(m_CoreExtensionFacade);
            }

            if (m_Helper.IsBlock(browsableCoreObject) || m_Helper.IsClassData(browsableCoreObject))
            {
                // The system folder service comes from the attached working context and is cast to
                // its internal interface, which the block resolver needs.
                var iecplSystemfolderService = (IIECPLSystemfolderServiceInternal)(WorkingContextExtensionFacade.Instance.GetCommonService<IIECPLSystemfolderService>(m_WorkingContext));
                return new TargetFolderResolverForBlocks(iecplSystemfolderService, m_CoreExtensionFacade);
            }

            if (m_Helper.IsLibraryTypeData(browsableCoreObject) || m_Helper.IsLibraryVersionData(browsableCoreObject) || m_Helper.IsMasterCopy(browsableCoreObject))
            {
                var iecplSystemfolderService = (IIECPLSystemfolderServiceInternal)(WorkingContextExtensionFacade.Instance.GetCommonService<IIECPLSystemfolderService>(m_WorkingContext));
                return new TargetFolderResolverForLibraryTypes(iecplSystemfolderService, m_IecplFacade);
            }
            
            if (m_Helper.IsUnit(browsableCoreObject))
            {
                return new TargetFolderResolverForProgramUnits(m_CoreExtensionFacade);
            }

            return new NullTargetFolderResolver();
        }

        /// <summary>
        /// Builds one ACP operation per selected pair for an offline target. LeftOnly and RightOnly
        /// check Delete on the object itself. The Syncrar actions check Add on the parent system
        /// folder of the object that exists, with a type pattern as argument. The Syncral actions
        /// keep the default Modify on the side being overwritten.
        /// </summary>
        private IEnumerable<AcpOperationInfo> GetAcpOperationInfoFromOfflineTarget(
            IEnumerable<Pair<IBrowsable, IBrowsable>> commandSelection, string commandId)
        {
            var acpOperationInfoList = new List<AcpOperationInfo>();
            // Holds browsable type names already turned into an ACP entry. A second selection of
            // the same type adds nothing, so five selected code blocks yield one check.
            var computedCoreObjectTypeNameList = new List<string>(); // it is used to avoid unnecessary ACP calls

            // Iterates over a snapshot, so changes to the selection during the loop do not affect
            // this pass.
            foreach (var selection in commandSelection.ToList())
            {
                IBrowsable browsableObject;
                var acpOperationName = "Modify";
                var argumentType = string.Empty;

                switch (GetSyncAction(commandId, selection))
                {
                    // Right missing in a left-to-right sync: the parent folder of the left object
                    // is checked for Add, and the argument names the kind of object being added.
                    case SyncAction.RightSyncrar:
                        browsableObject = GetParentFolderObject(selection.Left);
                        acpOperationName = "Add";
                        argumentType = GetArgumentType(selection.Left);
                        break;
                    case SyncAction.LeftOnly:
                        browsableObject = selection.Left;
                        acpOperationName = "Delete";
                        break;
                    case SyncAction.LeftSyncral:
                        browsableObject = selection.Left;
                        break;
                    case SyncAction.LeftSyncrar:
                        browsableObject = GetParentFolderObject(selection.Right);
                        acpOperationName = "Add";
                        argumentType = GetArgumentType(selection.Right);
                        break;
                    case SyncAction.RightOnly:
                        browsableObject = selection.Right;
                        acpOperationName = "Delete";
                        break;
                    case SyncAction.RightSyncral:
                        browsableObject = selection.Right;
                        break;
                    // Undefined leaves no object, and the check below then skips the pair.
                    default:
                        browsableObject = null;
                        break;
                }

                // The helper returns true when the pair must be skipped, so only the false branch
                // records an operation and its type name.
                if (!ValidateBrowsableObjectAndAcpOperationName(computedCoreObjectTypeNameList,
                        acpOperationName, browsableObject, out var acpRootObject))
                {
                    computedCoreObjectTypeNameList.Add(browsableObject.GetBrowsableType().TypeName);
                    var acpOperation = new AcpOperation(acpOperationName, argumentType);
                    acpOperationInfoList.Add(new AcpOperationInfo(acpRootObject, acpOperation));
                }
            }

            return acpOperationInfoList;
        }

        /// <summary>
        /// Builds ACP operations for an online right root. LeftOnly checks Delete on the left
        /// object; every other action checks the left root. Left-side copies use UploadSoftware and
        /// the rest keep Download. Download entries are always skipped, so RightOnly and the Right*
        /// actions add nothing here. Example: two LeftSyncral pairs give one UploadSoftware entry
        /// for the left root.
        /// </summary>
        private IEnumerable<AcpOperationInfo> GetAcpOperationInfoFromOnlineTarget(
            IEnumerable<Pair<IBrowsable, IBrowsable>> commandSelection, string commandId)
        {
            var acpOperationInfoList = new List<AcpOperationInfo>();
            var computedCoreObjectTypeNameList = new List<string>(); // it is used to avoid unnecessary ACP calls

            foreach (var selection in commandSelection.ToList()) // ToList() for prevent problems with modify selection list during iteration
            {
                var acpOperationName = Download;
                var syncAction = GetSyncAction(commandId, selection);
                var browsableObject = syncAction == SyncAction.LeftOnly ? selection.Left : m_LeftRoot;

                switch (syncAction)
                {
                    case SyncAction.LeftOnly:
                        acpOperationName = "Delete";
                        break;
                    case SyncAction.LeftSyncrar:
                    case SyncAction.LeftSyncral:
                        acpOperationName = "UploadSoftware";
                        break;
                }

                if (!ValidateBrowsableObjectAndAcpOperationName(computedCoreObjectTypeNameList,
                        acpOperationName, browsableObject, out var acpRootObject))
                {
                    computedCoreObjectTypeNameList.Add(browsableObject.GetBrowsableType().TypeName);
                    var acpOperation = new AcpOperation(acpOperationName, (string)null);
                    acpOperationInfoList.Add(new AcpOperationInfo(acpRootObject, acpOperation));
                }
            }

            return acpOperationInfoList;
        }

        /// <summary>
        /// Returns true, and so tells the caller to skip, when there is no object, the operation is
        /// Download, the type was already recorded, or no ACP root object can be found. The out
        /// value is valid only when the result is false.
        /// </summary>
        private bool ValidateBrowsableObjectAndAcpOperationName(List<string> coreObjectTypeNameList, string acpOperationName, IBrowsable browsableObject, out AcpRootObject acpRootObject)
        {
            acpRootObject = null;
            return browsableObject == null ||
                   acpOperationName == Download ||
                   coreObjectTypeNameList.Contains(browsableObject.GetBrowsableType().TypeName) ||
                   !AcpRootObjectHelper.TryGetFromDomainObject(browsableObject, out acpRootObject);
        }

        /// <summary>
        /// Callback of the ACP mapping provider. A missing or wrongly typed Selection argument
        /// yields no operations. As a side effect it stores both roots in fields; the online path
        /// is chosen when the right root exists and is online.
        /// </summary>
        private IEnumerable<AcpOperationInfo> GetAcpOperationInfo(
            ICommand command)
        {
            var selection = command.Arguments["Selection"] as IEnumerable<Pair<IBrowsable, IBrowsable>>;
            if (selection == null)
            {
                return Enumerable.Empty<AcpOperationInfo>();
            }

            m_LeftRoot = m_Helper.GetLeftRoot(command);
            m_RightRoot = m_Helper.GetRightRoot(command);

            var isOnline = m_RightRoot != null && m_Helper.IsOnline(m_RightRoot);
            return isOnline ? GetAcpOperationInfoFromOnlineTarget(selection, command.CommandID) : GetAcpOperationInfoFromOfflineTarget(selection, command.CommandID);
        }

        /// <summary>
        /// Walks up the parent chain from the object until one of five named system folders is
        /// reached and returns that folder as a browsable. It returns null when the object has no
        /// core object or when device data or library data comes first. Example: a block in a user
        /// subfolder climbs to ProgramBlocksFolder.
        /// </summary>
        private IBrowsable GetParentFolderObject(IBrowsable browsableObject)
        {
            if (!browsableObject.TryGetService(out ICoreObject coreObject))
            {
                return null;
            }

            while (coreObject != null)
            {
                var name = coreObject.GetName();
                if (name == "ProgramUnitsFolder" ||
                    name == "ProgramBlocksFolder" ||
                    name == "ControllerDataTypeFolder" ||
                    name == "TechnologicalParamFolder" ||
                    name == "ControllerTagsFolder")
                {
                    break;
                }

                var typeName = coreObject.GetObjectType().FullName;
                if (typeName == DeviceData.FullName || typeName == LibraryData.FullName)
                {
                    return null;
                }

                coreObject = coreObject.GetParent();
            }

            return coreObject.GetService<IBrowsable>();
        }

        /// <summary>
        /// Maps the object type to the argument pattern of the ACP Add check. Code and data blocks
        /// get a wildcard pattern with a Safety suffix when failsafe; UDTs, tag tables and tags get
        /// fixed names; any other type yields null.
        /// </summary>
        private string GetArgumentType(IBrowsable browsableObject)
        {
            if (!browsableObject.TryGetService(out ICoreObject coreObject))
            {
                return null;
            }

            string argumentType = null;
            // Code blocks are tested first; the later branches are reached only when the earlier
            // types do not match.
            if (coreObject.IsTypeOf(typeof(CodeBlockData)))
            {
                argumentType = coreObject.IsFailsafeObject()?
                    "Siemens.Welrator.Lang.CodeBlock.*.Safety":
                    "Siemens.Welrator.Lang.CodeBlock.*";
            }
            else if (coreObject.IsTypeOf(typeof(DataBlockData)))
            {
                argumentType = coreObject.IsFailsafeObject()?
                    "Siemens.Welrator.Lang.DataBlock.*.Safety":
                    "Siemens.Welrator.Lang.DataBlock.*";
            }
            else if (coreObject.IsTypeOf(typeof(UserTypeData)))
            {
                argumentType = "Siemens.Welrator.Lang.UDT";
            }
            else if (coreObject.IsTypeOf(typeof(EAMTZTagTableData)))
            {
                argumentType = "Siemens.Welrator.Lang.TagTable";
            }
            else if (coreObject.IsTypeOf(typeof(EAMTZTagData)))
            {
                return "Siemens.Welrator.Lang.Tag";
            }

            return argumentType;
        }
        #endregion

        #region ILoc
        /// <summary>
        /// Project environment root, reached through the primary project manager, its project's
        /// persistence service and the project context. The manager is resolved once and then
        /// cached; every ?. step yields null when a link is absent.
        /// </summary>
        private ICoreObject EnvironmentRootObject
        {
            get
            {
                if (m_PrimaryProjectManager == null)
                {
                    m_PrimaryProjectManager = m_WorkingContext.DlcResolver.Get<IPrimaryProjectManager>();
                }

                var persistence= m_PrimaryProjectManager?.PrimaryProject.WorkingContext.GetService("Siemens.Automation.ObjectFrame.CorePersistence") as
                    ICorePersistence;
                var context = persistence?.ProjectContext;
                return context?.EnvironmentRootObject;
            }
        }

        /// <summary>
        /// Loaded once from the project-scoped working context and cached. It supplies the upload
        /// and download enablement checks.
        /// </summary>
        private ILoadCommandExtension LoadCommandExtension
        {
            get
            {
                return m_LoadCommandExtension ?? (m_LoadCommandExtension = WorkingContextScopeProject.DlcManager.Load("Siemens.Automation.DomainServices.LoadService.LoadCommands") as ILoadCommandExtension);
            }
        }

        /// <summary>
        /// The project-scoped working context comes from the environment root. It is cached only
        /// when found, so every access repeats the lookup until a project environment exists.
        /// </summary>
        private IWorkingContext WorkingContextScopeProject
        {
            get
            {
                if (m_WorkingContextScopeProject != null)
                {
                    return m_WorkingContextScopeProject;
                }

                if (EnvironmentRootObject != null)
                {
                    m_WorkingContextScopeProject = EnvironmentRootObject.GetWorkingContext();
                }

                return m_WorkingContextScopeProject;
            }
        }

        /// <summary>
        /// Not cached: each access resolves the command processor again from the attached working
        /// context.
        /// </summary>
        private ICommandProcessor CommandProcessor
        {
            get
            {
                return WorkingContextExtensionFacade.Instance.GetCommonService<ICommandProcessor>(m_WorkingContext);
            }
        }

        /// <summary>
        /// Claims only the two sync command IDs; a null command is rejected.
        /// </summary>
        public bool IsResponsible(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            return command.CommandID == LeftToRight || command.CommandID == RightToLeft;
        }

        /// <summary>
        /// Returns false, so the command is not handled, when the command is deleted or a root is
        /// unsupported. For the two sync IDs it sets Enabled from UpdateUIForSeletedAction and
        /// returns true.
        /// </summary>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            if(m_Helper.HasDeletedStatus(command))
            {
                return false;
            }

            // An unsupported right root blocks the command only when it is present and is not
            // library data, so a compare against a library still updates the UI.
            if (m_Helper.HasUnsupportedStatus(m_Helper.GetLeftRoot(command)) 
                || (m_Helper.HasUnsupportedStatus(m_Helper.GetRightRoot(command)) 
                && (ICoreObject)m_Helper.GetRightRoot(command) != null
                && !((ICoreObject) m_Helper.GetRightRoot(command)).IsTypeOf(typeof(LibraryData))))
            {
                return false;
            }

            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            if (updateUi == null)
            {
                throw new ArgumentNullException("updateUi");
            }

            var commandId = command.CommandID;

            if (commandId == LeftToRight || commandId == RightToLeft)
            {
                updateUi.Enabled = UpdateUIForSeletedAction(command);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A deleted command, or a deleted root, gives a result with the default return code and
        /// nothing runs. An online right root leads to load commands, anything else to the offline
        /// copy and delete path, and unknown IDs get a default result.
        /// </summary>
        public CommandResult Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            if(m_Helper.HasDeletedStatus(command))
            {
                return new CommandResult(default(CommandReturnCodes));
            }

            IBrowsable rightRootBrowsable;
            IBrowsable leftRootBrowsable;
            CommandResult result;

            switch (command.CommandID)
            {
                case LeftToRight:
                case RightToLeft:
                    rightRootBrowsable = m_Helper.GetRightRoot(command);
                    leftRootBrowsable = m_Helper.GetLeftRoot(command);

                    if (m_Helper.HasDeletedStatus(rightRootBrowsable) || m_Helper.HasDeletedStatus(leftRootBrowsable))
                    {
                        return new CommandResult(default(CommandReturnCodes));
                    }

                    // if right is online -> download or upload command
                    if (m_Helper.IsOnline(rightRootBrowsable))
                    {
                        // The first pair is read before the sync and later decides which action
                        // the dependent-object refresh is for.
                        var currentSelection = ExtractPairFromUpdateCmdUi(command);

                        result = ExecuteOnlineSync(command);

                        try
                        {
                            // The refresh runs only when the first pair has objects on both sides.
                            // A RecoverableException from it becomes a RuntimeError result that
                            // wraps the sync result.
                            if (currentSelection.Left != null && currentSelection.Right != null)
                            {
                                // update dependent online objects
                                UpdateOnlineTarget(GetSyncAction(command.CommandID, currentSelection), (ICoreObject)leftRootBrowsable, (ICoreObject)rightRootBrowsable);
                            }
                        }
                        catch (RecoverableException recoverableException)
                        {
                            return new CommandResult(CommandReturnCodes.RuntimeError, result, recoverableException);
                        }

                    }
                    else
                    {
                        result = ExecuteOfflineSync(command);
                    }

                    break;
                default:
                    result = new CommandResult(default(CommandReturnCodes));
                    break;
            }

            return result;
        }

        /// <summary>
        /// LeftToRight can be undone on both the application and the target only in a detached
        /// context or in the online project scope; otherwise, and always for RightToLeft, only the
        /// target is undoable.
        /// </summary>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            switch (command.CommandID)
            {
                case LeftToRight:
                    {
                        if (command.WorkingContext.IsDetached || command.WorkingContext.Scope == "OnlineProject")
                        {
                            return TargetUndoBehavior.ApplicationAndTargetUndoable;
                        }
                        return TargetUndoBehavior.TargetUndoable;
                    }

                case RightToLeft:
                    return TargetUndoBehavior.TargetUndoable;
                default:
                    return TargetUndoBehavior.ApplicationAndTargetUndoable;
            }
        }

        /// <summary>
        /// No macro text is produced for these commands.
        /// </summary>
        public string CreateMacro(ICommand command)
        {
            return null;
        }

        /// <summary>
        /// Texts come from the resources of the compare assembly. The simple description uses the
        /// SyncAction name as key, or UploadFromDevice or DownloadToDevice for an online right
        /// root. Example: an online RightSyncral gives DownloadToDevice, and offline it gives
        /// RightSyncral. The detailed and tooltip texts always carry the plain action name.
        /// </summary>
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription,
            out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            string resourceAssemblyName = Assembly.GetAssembly(typeof(HighLevelCompare)).GetName().Name;
            const string resourceBaseName = "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.HighLevelCompare";
            try
            {
                var syncAction = SyncAction.Undefined;
                string onlineDescription = null;
                var value = ExtractPairFromUpdateCmdUi(command);
                // An empty selection yields a null pair and leaves the action Undefined.
                if (value != null)
                {
                    syncAction = GetSyncAction(command.CommandID, value);
                    if (syncAction != SyncAction.Undefined && m_Helper.IsOnline(m_Helper.GetRightRoot(command)))
                    {
                        switch (syncAction)
                        {
                            case SyncAction.LeftSyncrar:
                            case SyncAction.LeftSyncral:
                                onlineDescription = "UploadFromDevice";
                                break;
                            case SyncAction.RightSyncrar:
                            case SyncAction.RightSyncral:
                                onlineDescription = "DownloadToDevice";
                                break;
                        }
                    }
                }

                simpleDescription = new MultiLanguageString(onlineDescription ?? syncAction.ToString(), resourceAssemblyName, resourceBaseName);

                detailedDescription = new MultiLanguageString(syncAction.ToString());

                tooltipText = new MultiLanguageString(syncAction.ToString());
            }
            catch (ObjectDisposedException e)
            {
                simpleDescription = (MultiLanguageString)@"Exception!";
                detailedDescription = new MultiLanguageString(e.ToString());
                tooltipText = new MultiLanguageString(e.ToString());
            }
        }

        /// <summary>
        /// Returns false when the side the action writes to is read-only: the right root for
        /// RightOnly and the Right* actions, the left root for LeftOnly and the Left* actions.
        /// Missing roots and Undefined count as writable.
        /// </summary>
        private bool CheckReadOnlyState(ICommand command)
        {

            var action = GetSyncAction(command.CommandID, ExtractPairFromUpdateCmdUi(command));
            var left = m_Helper.GetLeftRoot(command) as ICoreObject;
            var right = m_Helper.GetRightRoot(command) as ICoreObject;

            if (left == null || right == null)
            {
                return true;
            }

            var leftCoreAttributes = left.GetCoreAttributes();
            var rightCoreAttributes = right.GetCoreAttributes();

            switch (action)
            {
                case SyncAction.RightOnly:
                case SyncAction.RightSyncrar:
                case SyncAction.RightSyncral:
                    if (rightCoreAttributes.IsReadOnly)
                        return false;
                    break;
                case SyncAction.LeftOnly:
                case SyncAction.LeftSyncrar:
                case SyncAction.LeftSyncral:
                    if (leftCoreAttributes.IsReadOnly)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Decides enablement in a fixed order: read-only state, master copy resolution, extension
        /// points, then built-in online or offline rules. Any rule that returns false disables the
        /// command; reaching the end enables it.
        /// </summary>
        private bool UpdateUIForSeletedAction(ICommand command)
        {
            if (!CheckReadOnlyState(command))
                return false;

            ICoreObject coreObjectToCheck = null;
            var pair = ExtractPairFromUpdateCmdUi(command);
            var action = GetSyncAction(command.CommandID, pair);
            var rootLeft = m_Helper.GetLeftRoot(command);
            var rootRight = m_Helper.GetRightRoot(command);
            var isOnline = m_Helper.IsOnline(rootRight);
            var rightElement = pair.Right as ICoreObject ?? pair.Right.GetService<ICoreObject>();
            var leftElement = pair.Left as ICoreObject ?? pair.Left.GetService<ICoreObject>();

            // Workaround for offline sync action from node object target to node offline compare
            if (!isOnline && rightElement != null && m_Helper.IsMasterCopy(rightElement))
            {
                // A master copy without a visible part has nothing to compare against, so the
                // command is disabled.
                rightElement = rightElement.GetVisiblePartOfMonoMasterCopy();

                if (rightElement == null)
                {
                    return false;
                }
            }

            // ask all ISyncActionsExtensionPoint services: should sync action be enabled
            var clientSyncActionAnswer = QueryClientsSyncActionResponse(pair.Left, pair.Right, action);
            // A definite answer from an extension point overrides every built-in rule below; only
            // NotHandled falls through.
            if (clientSyncActionAnswer == ClientSyncActionState.Enabled)
            {
                return true;
            }
            else if (clientSyncActionAnswer == ClientSyncActionState.Disabled)
            {
                return false;
            }

            // The element to check is the left one for LeftOnly and the Right* actions and the
            // right one for RightOnly and the Left* actions; Undefined falls back to the left
            // element.
            switch (action)
            {
                case SyncAction.LeftOnly:
                case SyncAction.RightSyncrar:
                case SyncAction.RightSyncral:
                    coreObjectToCheck = leftElement;
                    break;
                case SyncAction.RightOnly:
                case SyncAction.LeftSyncrar:
                case SyncAction.LeftSyncral:
                    coreObjectToCheck = rightElement;
                    break;
                default:
                    coreObjectToCheck = leftElement;
                    break;
            }


            // Method objects can never be synchronized on their own, and a tags folder as right
            // root disables every action.
            if ((coreObjectToCheck != null && m_Helper.IsMethodData(coreObjectToCheck))
                || m_Helper.IsTagsFolder((ICoreObject)rootRight))
            {
                return false;
            }

            if (isOnline)
            {
                // && binds tighter than ||, so the tags folder test applies only when the target's
                // feature set lacks online tag table support. The other two tests alone disable:
                // IECPL disabled on the left root, or a tag table as right root.
                if (GetIecplDisabled(rootLeft) || m_Helper.IsTagTable((ICoreObject)rootRight) ||
                    coreObjectToCheck != null && m_Helper.IsTagsFolder(coreObjectToCheck) && !m_IecplFacade.GetPlcFeatureSetProvider(coreObjectToCheck.GetTarget()).GetFeatureSet<IExternalFeatureSet>().IsOnlineTagTableSupported)
                {
                    return false;
                }

                // Uploads: an online tag table is always enabled. Core objects, and browsables
                // without a tag service, ask the load extension with the SW load group. Online
                // tags, which are non-core browsables with a tag service, are enabled directly.
                if (action == SyncAction.LeftSyncrar || action == SyncAction.LeftSyncral)
                {
                    if (rightElement != null && rightElement.IsTypeOf(OnlineEAMTZTagTableData.FullName))
                    {
                        return true;
                    }

                    var coreObject = pair.Right as ICoreObject;
                    if (coreObject != null || pair.Right.GetService<IBLTag>() == null)
                    {
                        return LoadCommandExtension.UploadEnabled("Application.Upload", new List<ICoreObject> { coreObject },
                            new NameObjectCollection { { "LoadGroups", "SW" } });
                    }
                    return true;
                }

                if (action == SyncAction.RightSyncrar || action == SyncAction.RightSyncral)
                {
                    // A temporary DownloadEx command only probes enablement and is never executed.
                    // It runs in the project-scoped context and holds the left object when that
                    // object exists and is not deleted.
                    var downloadCommand = CommandProcessor.CreateCommand("Application.DownloadEx",
                        new ArrayList(),
                        new NameObjectCollection
                        {
                            {
                                "LoadGroups",
                                "SW"
                            }
                        });
                    downloadCommand.WorkingContext = WorkingContextScopeProject;
                    if (pair.Left != null && !pair.Left.IsDeleted)
                    {
                        downloadCommand.CommandObjects.Add(pair.Left);
                    }
                    return LoadCommandExtension.DownloadEnabled(downloadCommand);
                }

                // Online deletion of a right-only object is disabled for right roots whose type
                // name contains any of the four listed controller family names.
                if (action == SyncAction.RightOnly && rootRight != null)
                {
                    if (rootRight.GetBrowsableType().TypeName.Contains("S71200") ||
                        rootRight.GetBrowsableType().TypeName.Contains("S71500") ||
                        rootRight.GetBrowsableType().TypeName.Contains("ET200SP") ||
                        rootRight.GetBrowsableType().TypeName.Contains("WinAC1500"))
                    {
                        return false;
                    }
                }

                // The default tag table of the offline side cannot be removed by an online
                // right-to-left sync.
                if (action == SyncAction.LeftOnly && coreObjectToCheck != null && m_Helper.IsDefaultTagTable(coreObjectToCheck))
                {
                    return false;
                }
            }
            else
            {
                // to avoid offline sync action for object in the Work library
                if ((leftElement != null && IecplLibraryTypeHelperInternal.IsInWorkLibraryTypeInstance(leftElement)) ||
                    (rightElement != null && IecplLibraryTypeHelperInternal.IsInWorkLibraryTypeInstance(rightElement)))
                {
                    return false;
                }
                // Offline moves across unit boundaries must satisfy
                // IsActionAllowedConsideringUnits; unpaired mode relaxes the check for non-default
                // units.
                if (!IsActionAllowedConsideringUnits(action, (IBrowsable)leftElement, (IBrowsable)rightElement, rootLeft, rootRight, IsUnpairedMode(command)))
                {
                    return false;
                }
                // to avoid some invalid offline sync action in the tag context
                if (action == SyncAction.RightSyncrar)
                {
                    // When the right root has IECPL disabled, copying into it is allowed only for
                    // tags, tag tables and tags folders.
                    if (coreObjectToCheck != null && !m_Helper.IsTag(coreObjectToCheck) && !m_Helper.IsTagTable(coreObjectToCheck) && !m_Helper.IsTagsFolder(coreObjectToCheck) && GetIecplDisabled(rootRight))
                    {
                        return false;
                    }
                }
                else if (action == SyncAction.LeftOnly || action == SyncAction.RightOnly)
                {
                    // Offline deletion of a default tag table is disabled on either side.
                    if (coreObjectToCheck != null && m_Helper.IsDefaultTagTable(coreObjectToCheck))
                    {
                        return false;
                    }
                }

                // to avoid downgrading synchronization
                if (pair.Left != null && rightElement != null && m_Helper.IsLibraryElement(rightElement))
                {
                    // The left side may be a wrapper, so its core object service is used when it
                    // is not a core object itself.
                    var leftCoreObject = pair.Left as ICoreObject ?? pair.Left.GetService<ICoreObject>();
                    if (IsDowngradingAction(leftCoreObject, rightElement))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Asks each registered ISyncActionsExtensionPoint in turn and returns the first answer
        /// other than NotHandled. With no workers, or when all of them pass, the result is
        /// NotHandled.
        /// </summary>
        private ClientSyncActionState QueryClientsSyncActionResponse(IBrowsable left, IBrowsable right, SyncAction action)
        {
            IReadOnlyList<ISyncActionsExtensionPoint> workers = m_WorkingContext.DlcResolver.GetAll<ISyncActionsExtensionPoint>();
            var clientSyncActionAnswer = ClientSyncActionState.NotHandled;
            foreach (var worker in workers)
            {
                clientSyncActionAnswer = worker.EnableSyncActionsFor(left, right, action);
                if (clientSyncActionAnswer != ClientSyncActionState.NotHandled)
                {
                    return clientSyncActionAnswer;
                }
            }
            return clientSyncActionAnswer;
        }


        /// <summary>
        /// Checks whether copying one pair in an offline sync keeps names unique across units.
        /// Refusals are logged to the feedback service and return false. For LeftToRight, target is
        /// the left object being copied, and source and sourceRoot are the right side it goes into;
        /// RightToLeft mirrors this. Other IDs are always allowed.
        /// </summary>
        private bool IsCopyAllowedConsideringUnits(string commandId, bool unpairedMode, IBrowsable left, IBrowsable right, IBrowsable leftRoot, IBrowsable rightRoot, IFeedbackService feedbackService, INameService nameService, IObjectTypeInfo[] objectTypesForBlockNameConflictCheck, IObjectTypeInfo[] objectTypesForTagTableNameConflictCheck, IAttributeInfo nameAttributeInfo)
        {
            IBrowsable targetRoot;
            IBrowsable sourceRoot;
            ICoreObject source;
            ICoreObject target;

            switch (commandId)
            {
                case RightToLeft:
                    target = right as ICoreObject ?? right.GetService<ICoreObject>();
                    targetRoot = rightRoot;
                    source = left as ICoreObject ?? left.GetService<ICoreObject>();
                    sourceRoot = leftRoot;
                    break;
                case LeftToRight:
                    target = left as ICoreObject ?? left.GetService<ICoreObject>();
                    targetRoot = leftRoot;
                    sourceRoot = rightRoot;
                    source = right as ICoreObject ?? right.GetService<ICoreObject>();
                    break;
                default:
                    return true;
            }

            // The copy is refused in paired mode when the copied object lies in a unit and the
            // destination root does not support units.
            if (CheckForUnitsOnLeftRightSync(target.GetService<IBrowsable>(), sourceRoot, unpairedMode))
            {
                return false;
            }

            // A master copy is judged by its visible part, the object that actually gets pasted.
            var visibleMasterPartTarget = m_Helper.IsMasterCopy(target) ? target.GetVisiblePartOfMonoMasterCopy() : target;

            if (m_Helper.IsTagsFolder(visibleMasterPartTarget))
            {
                return true;
            }

            var targetRootCo = (ICoreObject)targetRoot;
            var sourceRootCo = (ICoreObject)sourceRoot;
            // The destination controller, where the name conflicts are searched.
            var targetCommonAncestor = sourceRootCo.GetTarget();

            // Copying a unit runs three conflict checks, and the first non-empty name wins. The
            // unit name must not belong to another object on the destination; a match is ignored
            // when it has the counterpart's own name, compared case-insensitively. No block or tag
            // table name in the unit may exist in another unit.
            if (m_Helper.IsUnit(visibleMasterPartTarget))
            {
                string blockName = string.Empty;
                ISplSwUnit targetUnit =
                    m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(visibleMasterPartTarget);
                var objectWithSameName = m_UnitCompareHelper.ObjectExistsOnTarget(targetUnit.Name, targetCommonAncestor, nameService, new[] { visibleMasterPartTarget.GetObjectType() }, nameAttributeInfo);
            
                if (objectWithSameName != null && source != null)
                {
                    string objectName = objectWithSameName.GetName();
                    if (!objectName.Equals(source.GetName(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        blockName = objectName;
                    }
                }

                if (StringExtensions.IsEmpty(blockName))
                {
                    blockName = m_UnitCompareHelper.AnyObjectNameInUnitExistsInOtherUnitOnTarget(targetUnit,
                       targetCommonAncestor, nameService, objectTypesForBlockNameConflictCheck, nameAttributeInfo);
                }

                if (StringExtensions.IsEmpty(blockName))
                {
                    blockName = m_UnitCompareHelper.AnyObjectNameInUnitExistsInOtherUnitOnTarget(targetUnit,
                       targetCommonAncestor, nameService, objectTypesForTagTableNameConflictCheck, nameAttributeInfo);
                }

                if (StringExtensions.IsNotEmpty(blockName))
                {
                    // The message names the unit, the destination (the library root's name when
                    // the target root is library data, otherwise the controller's name) and the
                    // conflicting object.
                    LogFeedbackMessage(feedbackService, "BL_COPY_UNIT_FROM_PLC_SYNC_ACTION_DENIED", new object[] { target.GetName(), m_Helper.IsLibraryData(targetRootCo) ? targetRootCo.GetName() : visibleMasterPartTarget.GetTarget().GetName(), blockName });
                    return false;
                }

                return true;
            }
            else // block or tag table
            {
                // Tag tables are checked against tag table types only; everything else against the
                // block-like types.
                var objectTypes = m_Helper.IsTagTable(visibleMasterPartTarget) ? objectTypesForTagTableNameConflictCheck : objectTypesForBlockNameConflictCheck;
                bool haslinkedOutside = visibleMasterPartTarget.GetLinkedObject(CoreObject.VisiblePartInverse) != null;
                // Objects without a VisiblePartInverse link are checked for a same-named object in
                // another unit of the destination.
                if (!haslinkedOutside)
                {
                    ICoreObject blockWithDesiredNameInOtherUnit;
                    bool nameConflictExists;
                    // In unpaired mode a same-named object conflicts only when its unit's name
                    // differs, case-insensitively, from the unit that holds the destination
                    // counterpart (or the destination root). Example: block B copied into unit U2
                    // while U1 already holds a block B is refused; if U2 already holds it, the
                    // copy is allowed.
                    if (unpairedMode)
                    {
                        blockWithDesiredNameInOtherUnit = m_UnitCompareHelper.FindContainingUnitForBlockName(visibleMasterPartTarget.GetName(), targetCommonAncestor, nameService, objectTypes, nameAttributeInfo);
                        ISplSwUnit targetUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>((source ?? sourceRootCo).GetContainingProgramUnit());
                        ISplSwUnit unitContainingYouAreMovingUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(blockWithDesiredNameInOtherUnit);
                        nameConflictExists = blockWithDesiredNameInOtherUnit != null && unitContainingYouAreMovingUnit != null && targetUnit != null && !unitContainingYouAreMovingUnit.Name.Equals(targetUnit.Name, StringComparison.InvariantCultureIgnoreCase);
                    }
                    else
                    {
                        blockWithDesiredNameInOtherUnit = m_UnitCompareHelper.BlockNameExistsInOtherUnitOnTarget(visibleMasterPartTarget, targetCommonAncestor, nameService, objectTypes, nameAttributeInfo);
                        nameConflictExists = blockWithDesiredNameInOtherUnit != null;
                    }

                    if (!nameConflictExists)
                    {
                        return true;
                    }

                    var unit = visibleMasterPartTarget.GetContainingProgramUnit();
                    // When the containing unit is the visible part of a master copy, the message
                    // shows the master copy's name.
                    var masterCopyOfUnit = unit.GetMasterCopyOfVisiblePart();
                    LogFeedbackMessage(feedbackService, "BL_COPY_OBJECT_FROM_UNIT_SYNC_ACTION_DENIED",
                        new object[] { visibleMasterPartTarget.GetName(), masterCopyOfUnit == null ? unit.GetName() : masterCopyOfUnit.GetName(), blockWithDesiredNameInOtherUnit.GetName() });
                    return false;
                }

                // For objects with a VisiblePartInverse link, the name is searched in the other
                // units relative to the unit of the destination counterpart, or of the destination
                // root when there is no counterpart.
                var coreObjectWithSameNameExist = m_UnitCompareHelper.BlockNameExistsInOtherUnit(visibleMasterPartTarget.GetName(),
                    (source ?? sourceRootCo).GetContainingProgramUnit(),
                    nameService, objectTypes, nameAttributeInfo);
                if (coreObjectWithSameNameExist == null)
                {
                    return true;
                }

                LogFeedbackMessage(feedbackService, "BL_COPY_OBJECT_FROM_MASTERCOPY_SYNC_ACTION_DENIED",
                    new object[] { target.GetName(), coreObjectWithSameNameExist.GetName() });
                return false;
            }
        }

        /// <summary>
        /// Checks whether the sync action is allowed with regard to the units of the source and the target side.
        /// </summary>
        /// <param name="syncAction">Sync action.</param>
        /// <param name="left">Object on the left side of the pair.</param>
        /// <param name="right">Object on the right side of the pair.</param>
        /// <param name="leftRoot">Root folder on the left side.</param>
        /// <param name="rightRoot">Root folder on the right side.</param>
        /// <param name="unpairedMode">True if the compare runs in unpaired mode.</param>
        /// <returns>True if the action is allowed.</returns>
        private bool IsActionAllowedConsideringUnits(SyncAction syncAction, IBrowsable left, IBrowsable right, IBrowsable leftRoot, IBrowsable rightRoot, bool unpairedMode)
        {
            ICoreObject source;
            ICoreObject target;
            IBrowsable sourceRootBrowsable;
            IBrowsable targetRootBrowsable;

            // Left-side actions write into the left tree, so the right object and root are the
            // source; Right-side actions swap the roles, and Undefined is always allowed.
            switch (syncAction)
            {
                case SyncAction.LeftOnly:
                case SyncAction.LeftSyncrar:
                case SyncAction.LeftSyncral:
                    {
                        source = (ICoreObject)right;
                        sourceRootBrowsable = rightRoot;
                        target = (ICoreObject)left;
                        targetRootBrowsable = leftRoot;
                        break;
                    }
                case SyncAction.RightOnly:
                case SyncAction.RightSyncral:
                case SyncAction.RightSyncrar:
                    {
                        source = (ICoreObject)left;
                        sourceRootBrowsable = leftRoot;
                        target = (ICoreObject)right;
                        targetRootBrowsable = rightRoot;
                        break;
                    }

                default:
                    {
                        return true;
                    }
            }

            // Unit manager of the destination controller; null means the destination does not
            // support units.
            ISplSwUnitManager unitManager = m_CoreExtensionFacade.GetUnitService<ISplSwUnitManager>(((ICoreObject)targetRootBrowsable).GetTarget());
            if (source != null && m_Helper.IsUnit(source))
            {
                // A whole unit may be moved only into a controller that supports units.
                return (unitManager != null);
            }

            ICoreObject sourceRoot = (ICoreObject)sourceRootBrowsable;
            ISplSwUnitManager sourceUnitManager = m_CoreExtensionFacade.GetUnitService<ISplSwUnitManager>(sourceRoot.GetTarget());
            // The source's unit comes from its containing program unit when the source root is
            // library data, otherwise from the source controller's unit manager.
            ISplSwUnit containingUnitSource = source == null ? null : m_Helper.IsLibraryData(sourceRoot) ? m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(source.GetContainingProgramUnit()) : sourceUnitManager != null ? sourceUnitManager.GetContainingUnit(source) : null;
            ISplSwUnit containingUnitTarget = target == null ? null : unitManager != null ? unitManager.GetContainingUnit(target) : null;

            // When the source sits in a unit but the destination has no units, a program units
            // folder is never allowed; in paired mode only objects of the default unit are.
            if ((containingUnitSource != null) && (unitManager == null))
            {
                if (m_Helper.IsProgramUnitsFolder(source))
                {
                    return false;
                }

                if (!unpairedMode && !containingUnitSource.IsDefaultUnit)
                {
                    return false;
                }
            }

            // Mirror rule: a destination inside a unit, with a non-library source side without
            // units, refuses program units folders and, in paired mode, non-default units.
            if ((containingUnitTarget != null) && (sourceUnitManager == null && !m_Helper.IsLibraryData(sourceRoot)))
            {
                if (m_Helper.IsProgramUnitsFolder(target))
                {
                    return false;
                }

                if (!unpairedMode && !containingUnitTarget.IsDefaultUnit)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the left object is an instance of exactly the library version
        /// that the right element holds: same type GUID, equal version number and equal version
        /// GUID. No instance link, or a different type, gives false.
        /// </summary>
        private bool IsDowngradingAction(ICoreObject leftCoreObject, ICoreObject rightLibraryElementCoreObject)
        {
            var versionObjectCurrentlyImported = rightLibraryElementCoreObject.GetVersionObjectForCoreObjectInLibrary();
            using (var instanceCoreObjects = leftCoreObject.GetLinkedObjects(CoreObject.IsInstanceOf, GetLinkedObjectsFlags.SupportInheritance))
            {
                if (rightLibraryElementCoreObject == null || instanceCoreObjects == null || instanceCoreObjects.Count == 0 || instanceCoreObjects[0] == null)
                {
                    return false;
                }

                // Only the first IsInstanceOf link is compared.
                var instanceCoreObject = instanceCoreObjects[0];
                var leftTypeCoreObject = m_Helper.GetParentTypeOfVersionObject(instanceCoreObject as ICoreObject);
                var rightTypeCoreObject = m_Helper.GetParentTypeOfVersionObject(((ILogicObject)versionObjectCurrentlyImported).CoreObject);
                if (m_Helper.GetTypeGuidOfTypeObject(leftTypeCoreObject) != m_Helper.GetTypeGuidOfTypeObject(rightTypeCoreObject))
                {
                    return false;
                }

                var coreObjectInstanceVersionObject = instanceCoreObject.GetVersionObjectForCoreObjectInLibrary();
                return coreObjectInstanceVersionObject != null
                       && // left object is import instance of the library element
                       (coreObjectInstanceVersionObject.GetVersionNumber().CompareTo(versionObjectCurrentlyImported.GetVersionNumber()) == 0 &&
                        coreObjectInstanceVersionObject.Guid == versionObjectCurrentlyImported.Guid);
            }
        }

        /// <summary>
        /// After an online download (the Right* actions only, with both roots present), the online
        /// object provider refreshes the dependent online objects. This happens when the right
        /// target is in compare mode or the online service reports compare mode for the left root.
        /// Without a loaded provider nothing happens.
        /// </summary>
        private static void UpdateOnlineTarget(SyncAction syncAction, ICoreObject leftTarget, ICoreObject rightTarget)
        {
            if ((syncAction != SyncAction.RightSyncrar && syncAction != SyncAction.RightSyncral) ||
                (leftTarget == null || rightTarget == null))
            {
                return;
            }


            var locator = rightTarget.DlcLocater();
            var provider = locator.TryLoadDlc<IOnlineObjectProvider>("Siemens.Welrator.Lang.Online.OfferedServices.PEOnlineObjectProvider");
            var onlineTargetData = rightTarget.GetAttributeSet<IOnlineTargetData>();
            var onlineService = locator.GetCommonService<ISplOnlineService>();
            if (provider != null)
            {
                if (onlineTargetData.OnlineState == TargetOnlineState.CompareMode ||
                    onlineService.IsInCompareMode(leftTarget))
                {
                    provider.UpdateDependantOnlineObjects(rightTarget);
                }
            }
        }


        /// <summary>
        /// Maps direction and occupancy to an action. LeftToRight: no left gives RightOnly, no
        /// right gives RightSyncrar, both give RightSyncral. Any other ID: no right gives LeftOnly,
        /// no left gives LeftSyncrar, both give LeftSyncral. A null pair gives Undefined.
        /// </summary>
        private static SyncAction GetSyncAction(string commandId, Pair<IBrowsable, IBrowsable> pair)
        {
            var syncAction = SyncAction.Undefined;
            if (pair == null)
            {
                return syncAction;
            }

            if (commandId.Equals(LeftToRight))
            {
                if (pair.Left == null)
                {
                    syncAction = SyncAction.RightOnly;
                }
                else if (pair.Right == null)
                {
                    syncAction = SyncAction.RightSyncrar;
                }
                else
                {
                    syncAction = SyncAction.RightSyncral;
                }
            }
            else
            {
                if (pair.Right == null)
                {
                    syncAction = SyncAction.LeftOnly;
                }
                else if (pair.Left == null)
                {
                    syncAction = SyncAction.LeftSyncrar;
                }
                else
                {
                    syncAction = SyncAction.LeftSyncral;
                }
            }

            return syncAction;
        }

        /// <summary>
        /// Reads the IECPL-disabled flag from the version info of the browsable's controller
        /// target. A missing controller target, one of another type, or missing target info gives
        /// false.
        /// </summary>
        private bool GetIecplDisabled(IBrowsable browsable)
        {
            var controllerTarget = m_IecplFacade.GetControllerTarget(browsable);
            if (controllerTarget == null || !controllerTarget.IsTypeOf(typeof(ControllerTargetData)))
            {
                // enable commands, when no online target was found - keep same behavior as in V13:
                // in this case we got no file and thus the command should be ENABLED
                return false;
            }
            var info = m_IecplFacade.GetTargetInfo(controllerTarget);
            if (info == null)
            {
                return false;
            }
            return info.VersionInfo.IsIECPLDisabled;
        }

        /// <summary>
        /// Returns only the first selected pair. When that pair is a lone left tag table and the
        /// right root is also a tag table, it is paired with the right root. An empty selection
        /// gives null.
        /// </summary>
        private Pair<IBrowsable, IBrowsable> ExtractPairFromUpdateCmdUi(ICommand command)
        {
            var selections = (command.Arguments["Selection"] as IEnumerable<Pair<IBrowsable, IBrowsable>>).ToList();

            // node TagTable to (node) TagTable pair and reverted sync action direction
            if (selections.Count > 0 && selections[0].Right == null)
            {
                var singleNode = selections[0].Left as ICoreObject;
                if (singleNode != null && m_Helper.IsTagTable(singleNode))
                {
                    var rightRoot = m_Helper.GetRightRoot(command);
                    singleNode = rightRoot as ICoreObject;
                    if (singleNode != null && m_Helper.IsTagTable(rightRoot as ICoreObject))
                    {
                        return new Pair<IBrowsable, IBrowsable>(selections[0].Left, rightRoot);
                    }
                }
            }

            if (selections.Count == 0)
            {
                return null;
            }

            // Pair is a class, so this assignment replaces the right side inside the pair object
            // shared with the command's Selection argument.
            selections[0].Right = m_Helper.GetMasterCopyFromWrapper(selections[0].Right);
            return selections[0];
        }

        /// <summary>
        /// Filters the selection down to the pairs that must be synchronized. Because it uses yield
        /// return, nothing runs until enumeration, and every enumeration repeats all three passes.
        /// ExecuteOfflineSync enumerates again inside its name-conflict queries.
        /// </summary>
        private IEnumerable<Pair<IBrowsable, IBrowsable>> ExtractPairsFromSyncCmd(ICommand command, bool isOnline)
        {
            var selections = (command.Arguments["Selection"] as IEnumerable<Pair<IBrowsable, IBrowsable>>).ToList();
            var leftUnits = new List<ISplSwUnit>();
            var rightUnits = new List<ISplSwUnit>();
            var rightTechObjParentsInSyncList = new List<ICoreObject>();
            var leftTechObjParentsInSyncList = new List<ICoreObject>();

            // handle selection with units - "unit tree" is single selectable
            foreach (var selection in selections)
            {
                // Like ExtractPairFromUpdateCmdUi, this writes the master copy into the shared
                // pair, so later passes and callers see the replaced right side.
                selection.Right = m_Helper.GetMasterCopyFromWrapper(selection.Right);
                var rightCoreObject = selection.Right as ICoreObject;

                if (rightCoreObject != null && m_Helper.IsMasterCopy(rightCoreObject))
                {
                    rightCoreObject = rightCoreObject.GetVisiblePartOfMonoMasterCopy();
                }

                var leftRootIsUnit = selection.Left as ICoreObject != null &&
                                     m_Helper.IsUnit(selection.Left as ICoreObject);
                var rightRootIsUnit = rightCoreObject != null && m_Helper.IsUnit(rightCoreObject);

                // all units in the selection list
                if (leftRootIsUnit)
                {
                    leftUnits.Add(m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(selection.Left as ICoreObject));
                }

                if (rightRootIsUnit)
                {
                    rightUnits.Add(m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(rightCoreObject));
                }
            }

            // handle tech. objects - "technological object tree" is single selectable 
            foreach (var selection in selections)
            {
                var selectionPair = selection;

                var target = selectionPair.Right as ICoreObject;
                if (target != null)
                {
                    var techObjectParent = GetParentTechnologicalObject(target);

                    // A technological object's parent is recorded only when the parent is itself a
                    // technological object and also appears as a right side in the selection; the
                    // left pass below mirrors this.
                    if (techObjectParent != null && m_Helper.IsTechnologicalObject(target) && m_Helper.IsTechnologicalObject(techObjectParent)
                        && !rightTechObjParentsInSyncList.Contains(techObjectParent) && selections.Any(obj => (object)obj.Right == techObjectParent))
                    {
                        rightTechObjParentsInSyncList.Add(techObjectParent);
                    }
                }

                var source = selectionPair.Left as ICoreObject;
                if (source != null)
                {
                    var techObjectParent = GetParentTechnologicalObject(source);
                    if (techObjectParent != null && m_Helper.IsTechnologicalObject((ICoreObject)selectionPair.Left) && m_Helper.IsTechnologicalObject(techObjectParent)
                        && !leftTechObjParentsInSyncList.Contains(techObjectParent) && selections.Any(obj => (object)obj.Left == techObjectParent))
                    {
                        leftTechObjParentsInSyncList.Add(techObjectParent);
                    }
                }
            }

            foreach (var selection in selections)
            {
                var selectionPair = selection;

                // If the right side is a master copy, use its visible part.
                IBrowsable rightBrowsable;
                if (selectionPair.Right is ICoreObject && m_Helper.IsMasterCopy((ICoreObject)selectionPair.Right))
                {
                    ICoreObject temp = ((ICoreObject)selectionPair.Right).GetVisiblePartOfMonoMasterCopy();
                    rightBrowsable = temp as IBrowsable;
                }
                else
                {
                    rightBrowsable = selectionPair.Right;
                }

                // Pairs containing a standard virtual folder on either side are never
                // synchronized.
                var typeNameLeft = selectionPair.Left?.GetType().FullName;
                if (typeNameLeft == StandardVirtualFolder)
                {
                    continue;
                }

                var isLeftFolderData = typeNameLeft == FolderData;

                var typeNameRight = selectionPair.Right?.GetType().FullName;
                if (typeNameRight == StandardVirtualFolder)
                {
                    continue;
                }

                var isRightFolderData = typeNameRight == FolderData;
                
                // An object whose non-default unit is selected as well is skipped, since syncing
                // the unit already carries it along.
                if (IsContainingUnitIncludedInSyncList(selectionPair.Left, leftUnits) ||
                    IsContainingUnitIncludedInSyncList(rightBrowsable, rightUnits))
                {
                    continue;
                }

                // Child technological objects whose parent is selected are skipped, since the
                // parent sync covers them.
                if (IsTechObjParentExistsInTechObjParentList(selectionPair.Left as ICoreObject, leftTechObjParentsInSyncList) ||
                    IsTechObjParentExistsInTechObjParentList(selectionPair.Right as ICoreObject, rightTechObjParentsInSyncList))
                {
                    continue;
                }

                if (isOnline)
                {
                    // in online case all selections are relevant
                    yield return selection;
                }
                // for offline case only the relevant items
                else if (!isLeftFolderData && !isRightFolderData)
                {
                    yield return selection;
                }
            }
        }


        /// <summary>
        /// Offline sync. It sorts the pairs into deletions, copies grouped by destination folder,
        /// and library instantiations. Then it runs them in order: bulk delete, library
        /// instantiation, a stop if any copy was refused, the copies, and a final check for an
        /// empty result.
        /// </summary>
        private CommandResult ExecuteOfflineSync(ICommand command)
        {
            var syncCmdContents = ExtractPairsFromSyncCmd(command, false);
            var leftOnlyCollection = new List<IBrowsable>();
            var rightOnlyCollection = new List<IBrowsable>();
            var objectsToInstantiateIfPossible = new List<Tuple<IBrowsable, IBrowsable>>();
            var instantiableLibraryTypesEncountered = false;
            var targetFolderCommandsList = new Dictionary<ICoreObject, List<IBrowsable>>();
            var leftRoot = m_Helper.GetLeftRoot(command);
            var rightRoot = m_Helper.GetRightRoot(command);
            // When both roots are tag tables, the compare shows tags, so tag table pairs are
            // skipped and only single tags are synchronized.
            var tagsVisible = leftRoot != null && rightRoot != null && m_Helper.IsTagTable((ICoreObject)leftRoot) && m_Helper.IsTagTable((ICoreObject)rightRoot);

            var session = command.WorkingContext;
            var feedbackSvc =
                WorkingContextExtensionFacade.Instance.LoadDlc<IFeedbackService>(session, "Siemens.Automation.CommonServices.FeedbackService");
            var nameService = WorkingContextExtensionFacade.Instance.LoadDlc<INameService>(session, "Siemens.Automation.ObjectFrame.NameService");
            var corePers = WorkingContextExtensionFacade.Instance.LoadDlc<ICorePersistence>(session, "Siemens.Automation.ObjectFrame.CorePersistence");
            var meta = corePers.Meta;
            var nameAttributeInfo = meta.GetAttributeSet("Siemens.Automation.ObjectFrame.ICoreAttributes")
                .Attributes["Name"];
            // Object types whose names must stay unique across units when blocks are copied.
            var objectTypesForBlockNameConflictCheck = new[]
            {
                meta.GetObjectType(CodeBlockData.TypeId),
                meta.GetObjectType(DataBlockData.TypeId),
                meta.GetObjectType(UserTypeData.TypeId),
                meta.GetObjectType(SystemDatatypeData.TypeId),
                meta.GetObjectType(FunctionBlockTemplateData.TypeId),
                meta.GetObjectType(TechnologicalDataBlockData.TypeId),
                meta.GetObjectType(ClassData.TypeId),
                meta.GetObjectType(MethodData.TypeId)
            };
            var objectTypesForTagTableNameConflictCheck = new[]
            {
                meta.GetObjectType(EAMTZTagTableData.TypeId)
            };

            var unpairedMode = IsUnpairedMode(command);
            var cmdResult = default(CommandResult);
            var deleteCancelled = false;
            var copyCancelled = false;

            if (command.CommandID.Equals(LeftToRight))
            {
                foreach (var item in syncCmdContents)
                {
                    if (tagsVisible && (item.Left != null && m_Helper.IsTagTable((ICoreObject)item.Left) || item.Right != null && m_Helper.IsTagTable((ICoreObject)item.Right)))
                    {
                        //tags (EAM) are handled as single (no operation across unit boundaries allowed
                        continue;
                    }

                    // Only a right object exists, so it is removed from the right.
                    if (item.Left == null && item.Right != null)
                    {
                        rightOnlyCollection.Add(item.Right);
                    }
                    else if (!item.Left.IsDeleted)
                    {
                        var nameConflictWithItemAlreadyProcessed = false;
                        var leftBrowsableName = item.Left.NameValue().ToString();
                        // The name check is case-insensitive. If the left name differs from its
                        // counterpart and some selected right object already carries it, the unit
                        // checks are bypassed. Example: left "Motor" paired with nothing, while
                        // another pair holds right "motor".
                        var nameMatchesRight = item.Right != null && leftBrowsableName.Equals(item.Right.NameValue().ToString(), StringComparison.InvariantCultureIgnoreCase);
                        if (!nameMatchesRight)
                        {
                            nameConflictWithItemAlreadyProcessed = syncCmdContents.Any(element =>
                                element.Right != null && element.Right.NameValue().ToString().Equals(leftBrowsableName, StringComparison.InvariantCultureIgnoreCase));
                        }

                        if (!nameConflictWithItemAlreadyProcessed && !IsCopyAllowedConsideringUnits(command.CommandID, unpairedMode, item.Left, item.Right, leftRoot, rightRoot, feedbackSvc, nameService, objectTypesForBlockNameConflictCheck, objectTypesForTagTableNameConflictCheck, nameAttributeInfo))
                        {
                            copyCancelled = true;
                            continue;
                        }

                        // Copies are grouped by destination folder, and each left object is listed
                        // once per folder so the folder gets one bulk paste.
                        var workingLeftCoreObjectCandidate = GetTargetFolder(leftRoot, rightRoot, item.Left, item.Right);
                        if (workingLeftCoreObjectCandidate != null)
                        {
                            if (!targetFolderCommandsList.ContainsKey(workingLeftCoreObjectCandidate))
                            {
                                targetFolderCommandsList.Add(workingLeftCoreObjectCandidate, new List<IBrowsable>());
                            }

                            if (!targetFolderCommandsList[workingLeftCoreObjectCandidate].Contains(item.Left))
                            {
                                targetFolderCommandsList[workingLeftCoreObjectCandidate].Add(item.Left);
                            }
                        }
                    }

                    var rightCoreObject = item.Right as ICoreObject ?? item.Right?.GetService<ICoreObject>();
                    // In unpaired mode every deletable right counterpart is deleted before the
                    // copy, so the left object replaces it rather than being merged into it.
                    if (unpairedMode && item.Right != null && CanBeDeleted(rightCoreObject) && !rightOnlyCollection.Contains(item.Right))
                    {
                        rightOnlyCollection.Add(item.Right);
                    }
                }

                // Deletions run before any copy, and a failed deletion ends the command with its
                // result.
                cmdResult = ExecuteBulkDelete(command, rightOnlyCollection, isOnline: false, isLeftSide: false);
                if (cmdResult.ReturnCode != CommandReturnCodes.Ok)
                {
                    return cmdResult;
                }

                // Set whenever deletions were queued; the final check uses it so that a sync made
                // only of deletions is not reported as denied.
                deleteCancelled = rightOnlyCollection.Count != 0;
            }
            else if (command.CommandID.Equals(RightToLeft))
            {
                foreach (var item in syncCmdContents)
                {
                    if (tagsVisible && (item.Left != null && m_Helper.IsTagTable((ICoreObject)item.Left) || item.Right != null && m_Helper.IsTagTable((ICoreObject)item.Right)))
                    {
                        //tags (EAM) are handled as single (no operation across unit boundaries allowed
                        continue;
                    }

                    if (item.Right == null && item.Left != null)
                    {
                        leftOnlyCollection.Add(item.Left);
                    }
                    else if (!item.Right.IsDeleted)
                    {
                        var rightCoreObject = item.Right as ICoreObject ?? item.Right.GetService<ICoreObject>();
                        // Library types and versions from the right are instantiated rather than
                        // copied.
                        if (rightCoreObject != null && (m_Helper.IsLibraryTypeData(rightCoreObject) || m_Helper.IsLibraryVersionData(rightCoreObject)))
                        {
                            IBrowsable parentFolder;
                            if (item.Left == null)
                            {
                                parentFolder = m_Helper.GetLeftRoot(command);
                                // A new instance in the left root must pass the library document
                                // rule; a refusal denies the whole command before any deletion.
                                if (!CanCopyDocumentFromLibrary(item.Right.GetService<ICoreObject>(), parentFolder.GetService<ICoreObject>(), feedbackSvc))
                                {
                                    cmdResult.ReturnCode = CommandReturnCodes.CommandDenied;
                                    return cmdResult;
                                }
                            }
                            else
                            {
                                // resolve parent folder in local project from library element
                                parentFolder = (IBrowsable)(item.Left as ICoreObject ?? item.Left.GetService<ICoreObject>()).GetContainingProgramUnit() ?? m_Helper.GetLeftRoot(command);
                                leftOnlyCollection.Add(item.Left);
                            }

                            objectsToInstantiateIfPossible.Add(
                                new Tuple<IBrowsable, IBrowsable>(item.Right, parentFolder));
                            instantiableLibraryTypesEncountered = true;
                        }
                        else
                        {
                            var nameConflictWithItemAlreadyProcessed = false;
                            var rightBrowsableName = item.Right.NameValue().ToString();
                            var nameMatchesLeft = item.Left != null && item.Left.NameValue().ToString().Equals(rightBrowsableName, StringComparison.InvariantCultureIgnoreCase);
                            if (!nameMatchesLeft)
                            {
                                nameConflictWithItemAlreadyProcessed = syncCmdContents.Any(element =>
                                    element.Left != null && element.Left.NameValue().ToString().Equals(rightBrowsableName, StringComparison.InvariantCultureIgnoreCase));
                            }

                            if (!nameConflictWithItemAlreadyProcessed && !IsCopyAllowedConsideringUnits(command.CommandID, unpairedMode, item.Left, item.Right, leftRoot, rightRoot, feedbackSvc, nameService, objectTypesForBlockNameConflictCheck, objectTypesForTagTableNameConflictCheck, nameAttributeInfo))
                            {
                                copyCancelled = true;
                                continue;
                            }

                            // Roots and objects are passed swapped, so the right side is treated
                            // as the source.
                            var workingLeftCoreObjectCandidate = GetTargetFolder(rightRoot, leftRoot, item.Right, item.Left);
                            if (workingLeftCoreObjectCandidate != null)
                            {

                                if (!targetFolderCommandsList.ContainsKey(workingLeftCoreObjectCandidate))
                                {
                                    targetFolderCommandsList.Add(workingLeftCoreObjectCandidate, new List<IBrowsable>());
                                }

                                if (!targetFolderCommandsList[workingLeftCoreObjectCandidate].Contains(item.Right))
                                {
                                    var versionTransfer = rightCoreObject;
                                    // A master copy is listed by its visible part; a master copy
                                    // without one is left out.
                                    var browsableObject = m_Helper.IsMasterCopy(versionTransfer) ? versionTransfer.GetVisiblePartOfMonoMasterCopy() as IBrowsable : item.Right;
                                    if (browsableObject != null)
                                    {
                                        targetFolderCommandsList[workingLeftCoreObjectCandidate].Add(browsableObject);
                                    }
                                }
                            }
                        }
                    }

                    var coreObject = item.Left as ICoreObject ?? item.Left?.GetService<ICoreObject>();
                    if (unpairedMode && item.Left != null && CanBeDeleted(coreObject) && !leftOnlyCollection.Contains(item.Left))
                    {
                        leftOnlyCollection.Add(item.Left);
                    }
                }

                // Defaults apply: an offline deletion on the left side.
                cmdResult = ExecuteBulkDelete(command, leftOnlyCollection, isOnline: false);
                if (cmdResult.ReturnCode !=
                    CommandReturnCodes.Ok)
                {
                    return cmdResult;
                }

                deleteCancelled = leftOnlyCollection.Count != 0;
            }

            // Instantiation runs after the deletions; if no library item could be instantiated,
            // the command is denied.
            if (instantiableLibraryTypesEncountered && !HandleLibraryTypeCreation(command, objectsToInstantiateIfPossible))
            {
                cmdResult.ReturnCode = CommandReturnCodes.CommandDenied;
                return cmdResult;
            }

            // One refused copy denies the whole command, although the deletions above have already
            // run.
            if (copyCancelled)
            {
                cmdResult.ReturnCode = CommandReturnCodes.CommandDenied;
                return cmdResult;
            }

            foreach (var coopyCmdDescr in targetFolderCommandsList)
            {
                // A failed paste in any folder ends the command with UnhandledException; folders
                // already pasted keep their copies.
                if (!ExecuteBulkCopy(command, coopyCmdDescr.Key, coopyCmdDescr.Value))
                {
                    cmdResult.ReturnCode = CommandReturnCodes.UnhandledException;
                    return cmdResult;
                }
            }

            if (!deleteCancelled)
            {
                // Without deletions, a sync with no copies and no instantiations is reported as
                // denied.
                if (targetFolderCommandsList.Count == 0 && objectsToInstantiateIfPossible.Count == 0)
                {
                    cmdResult.ReturnCode = CommandReturnCodes.CommandDenied;
                    return cmdResult;
                }
            }

            cmdResult.ReturnCode = CommandReturnCodes.Ok;
            return cmdResult;
        }

        /// <summary>
        /// Check whether a copy operation is allowed from library to non-unit structure.
        /// </summary>
        /// <param name="sourceCoreObject">The source core object.</param>
        /// <param name="destinationContainer">The destination container.</param>
        /// <param name="feedbackService"></param>
        /// <returns>True if the copy operation is allowed.</returns>
        private bool CanCopyDocumentFromLibrary(ICoreObject sourceCoreObject, ICoreObject destinationContainer, IFeedbackService feedbackService)
        {
            bool isCopyAllowed = true;

            // Missing objects do not block the copy.
            if (sourceCoreObject == null || destinationContainer == null)
            {
                return isCopyAllowed;
            }
            var feedbackMessage = string.Empty;
            // copy action referencing a document from a library to non unit environment is not allowed
            if (!m_Helper.IsUnit(destinationContainer))
            {
                if (m_Helper.IsLibraryTypeDocument(sourceCoreObject) || m_Helper.IsLibraryVersionDocument(sourceCoreObject))
                {
                    feedbackMessage = "BL_COPY_LIBRARYDOCUMENTOBJECT_TO_NONUNIT_SYNC_ACTION_DENIED";
                    isCopyAllowed = false;
                }
                else
                {
                    var versionObject = sourceCoreObject.GetVersionObjectForCoreObjectInLibrary();
                    if (LibraryTypeHelper.GetAllDependencies(versionObject).Any(v => (v is IDocumentUserLibraryElement)))
                    {
                        feedbackMessage = "BL_COPY_LIBRARYOBJECTWITHDOCUMENTDEPENDENCY_TO_NONUNIT_SYNC_ACTION_DENIED";
                        isCopyAllowed = false;
                    }
                }
            }

            if (!isCopyAllowed)
            {
                LogFeedbackMessage(feedbackService, feedbackMessage,
                    new object[] { sourceCoreObject.GetName(), destinationContainer.GetName() });
            }

            return isCopyAllowed;
        }

        /// <summary>
        /// Returns true, meaning the copy is blocked, when not in unpaired mode, the root path does
        /// not support units and the object's base unit data is UnitData.
        /// </summary>
        private bool CheckForUnitsOnLeftRightSync(IBrowsable pairBrowsable, IBrowsable rootObjectBrowsable,
            bool isUnpairedMode)
        {
            var rootObjectCoreObject = rootObjectBrowsable.GetService<ICoreObject>();
            var rootObjectPathContainsUnit = rootObjectCoreObject != null && m_Helper.SupportsUnit(rootObjectCoreObject);
            var containingProgramUnit = pairBrowsable.GetBaseUnitData();
            return !isUnpairedMode && !rootObjectPathContainsUnit && containingProgramUnit != null && containingProgramUnit.IsTypeOf(UnitData.FullName);
        }

        /// <summary>
        /// Deletable unless the core attributes mark the object undeletable.
        /// </summary>
        private static bool CanBeDeleted(ICoreObject coreObject)
        {
            var ret = false;
            var coreAttributesVisiblePart = coreObject.GetCoreAttributes();
            if (!coreAttributesVisiblePart.IsUndeletable)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Copies a group of objects into one destination folder and reports success. Tag tables
        /// need extra handling around the default tag table, so some of them are merged into
        /// existing tables or renamed before the plain bulk copy runs.
        /// </summary>
        private bool ExecuteBulkCopy(ICommand command, ICoreObject destinationContainer, List<IBrowsable> objectsToCopy)
        {
            if (objectsToCopy.Count == 0)
            {
                return true;
            }

            var returnValue = true;
            var unpairedMode = IsUnpairedMode(command);
            // A tag table as destination gets no default-table handling and goes straight to the
            // plain copy.
            if (!m_Helper.IsTagTable(destinationContainer))
            {
                // From here success starts as false; it becomes true when a default tag table is
                // merged, and the final BulkCopy overrides it whenever objects remain.
                returnValue = false;
                var target = destinationContainer.GetTarget();
                var isUnitSupported = m_Helper.SupportsUnit(target);
                ICoreObject unitBasedTarget;
                if (isUnitSupported)
                {
                    var unitManager = m_CoreExtensionFacade.GetUnitService<ISplSwUnitManager>(target);
                    // With units, defaults are looked up per unit; without them, per controller.
                    unitBasedTarget = unitManager.GetContainingUnit(destinationContainer).CoreObject;
                }
                else
                {
                    unitBasedTarget = destinationContainer.GetTarget();
                }

                var tagService = unitBasedTarget.DlcLocater().LoadDlc<ISplTagService>("Siemens.Welrator.PlcLanguages.SplTagService");
                var defaultTagTableInTargetCommonAnchestor = tagService.GetDefaultTagTable(unitBasedTarget);
                var firstSource = m_IecplFacade.GetCoreObjectFromBrowsable(objectsToCopy[0], false);

                var selection = (command.Arguments["Selection"] as IEnumerable<Pair<IBrowsable, IBrowsable>>).ToList();
                // The destination-side counterpart of the first selected pair: the right object
                // for LeftToRight, otherwise the left one.
                var sourceCoreObject = m_IecplFacade.GetCoreObjectFromBrowsable(command.CommandID.Equals(LeftToRight) ? selection[0].Right : selection[0].Left, false);

                //// When a tag table is created, check whether it needs to be the default tag table in the following cases:
                //// * When creating under the Tag folder, because there was no default tag table in the content of the Tag folder.
                //// * When creating in a unit, because it was moved from the Tag folder, where it was the only tag table in default unit
                if (unpairedMode && firstSource.GetObjectType().IsTypeOf(typeof(EAMTZTagTableData)))
                {
                    if (tagService.IsDefaultTagTable(firstSource))
                        tagService.SetDefaultTagTable(sourceCoreObject);

                    //// Update AccessQualifier only when in unit
                    if (isUnitSupported && sourceCoreObject != null && m_Helper.IsDefaultTagTable(sourceCoreObject))
                    {
                        UpdateAccessQualifier(firstSource, defaultTagTableInTargetCommonAnchestor, unpairedMode);
                    }

                    if (sourceCoreObject != null)
                    {
                        if (!sourceCoreObject.IsDeleted)
                        {
                            return CopyTagTableContent(command, firstSource, sourceCoreObject);
                        }

                        return BulkCopy(command, destinationContainer, objectsToCopy);
                    }
                }

                // A default source tag table is merged into a destination table of the same name,
                // becoming the destination default, and is removed from the list. The i-- keeps
                // the index on the next element. Example: [A(default), B] with an existing "A"
                // merges A and leaves i at 0 for B.
                for (int i = 0; i < objectsToCopy.Count; i++)
                {
                    var source = m_IecplFacade.GetCoreObjectFromBrowsable(objectsToCopy[i], false);
                    if (source.GetObjectType().IsTypeOf(typeof(EAMTZTagTableData)))
                    {
                        var sourceAttributes = source.GetCoreAttributes();

                        if (tagService.IsDefaultTagTable(source))
                        {
                            var destinationTagTableWithSameName = tagService.FindTagTable(sourceAttributes.Name, unitBasedTarget);
                            if (destinationTagTableWithSameName != null)
                            {
                                if (destinationTagTableWithSameName != defaultTagTableInTargetCommonAnchestor)
                                {
                                    defaultTagTableInTargetCommonAnchestor = destinationTagTableWithSameName;
                                    if (m_Helper.IsTagsFolder(destinationContainer))
                                    {
                                        // override local sync action - we should set default tag table to unit offline target when sync in right direction
                                        tagService.SetDefaultTagTable(destinationTagTableWithSameName);
                                    }
                                }

                                if (CopyTagTableContent(command, source, defaultTagTableInTargetCommonAnchestor))
                                {
                                    objectsToCopy.RemoveAt(i--);
                                    returnValue = true;
                                }
                            }
                        }
                        else if (defaultTagTableInTargetCommonAnchestor != null)
                        {
                            var defaultTagTableAttributes = defaultTagTableInTargetCommonAnchestor.GetCoreAttributes();
                            if (defaultTagTableAttributes.Name == sourceAttributes.Name)
                            {
                                var workingContext = ((IDlc)defaultTagTableInTargetCommonAnchestor.Context).WorkingContext;
                                var nameService = (INameService)workingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.NameService", true);
                                var result = nameService.GetUniqueValue(defaultTagTableInTargetCommonAnchestor, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name", null, false);
                                if (result.Return != default(ReturnCode))
                                {
                                    defaultTagTableAttributes.Name = (string)result.Value;
                                }
                            }
                        }
                    }
                }

                if (isUnitSupported && sourceCoreObject != null && m_Helper.IsDefaultTagTable(sourceCoreObject))
                {
                    UpdateAccessQualifier(firstSource, defaultTagTableInTargetCommonAnchestor, unpairedMode);
                }
            }

            if (objectsToCopy.Count != 0)
            {
                returnValue = BulkCopy(command, destinationContainer, objectsToCopy);
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the destination element's access qualifier from the source's unit context. In
        /// unpaired mode: a source in the default unit makes differing qualifiers Friend, a
        /// destination in the default unit becomes Public, and a Public source inside a library
        /// becomes Friend. Every other case copies the source qualifier.
        /// </summary>
        private void UpdateAccessQualifier(ICoreObject sourceCoreObject, ICoreObject destinationCoreObject, bool isUnpairedMode)
        {
            var sourceUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnitCodeElement>(sourceCoreObject);
            var destinationUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnitCodeElement>(destinationCoreObject);
            if (sourceUnit != null && destinationUnit != null)
            {
                if (isUnpairedMode && sourceUnit.Unit.IsDefaultUnit)
                {
                    if (destinationUnit.AccessQualifier != sourceUnit.AccessQualifier)
                    {
                        destinationUnit.AccessQualifier = UnitElementAccess.Friend;
                    }
                }
                else if (isUnpairedMode && destinationUnit.Unit.IsDefaultUnit)
                {
                    destinationUnit.AccessQualifier = UnitElementAccess.Public;
                }
                else if (isUnpairedMode && sourceUnit.CoreObject.IsInsideLibaryEnvironment() && sourceUnit.AccessQualifier == UnitElementAccess.Public)
                {
                    destinationUnit.AccessQualifier = UnitElementAccess.Friend;
                }
                else
                {
                    destinationUnit.AccessQualifier = sourceUnit.AccessQualifier;
                }

            }
        }

        /// <summary>
        /// Bulk copy utilzing the UI service copy and paste for bulk copy and move.
        /// </summary>
        /// <param name="command">Executing command.</param>
        /// <param name="destinationContainer">Destination container.</param>
        /// <param name="objectsToCopy">Source objects to be copied.</param>
        /// <returns>True if copy was successfull.</returns>
        private bool BulkCopy(ICommand command, ICoreObject destinationContainer, IList<IBrowsable> objectsToCopy)
        {
            var returnValue = true;
            // The source site uses the working context of the side copied from and the destination
            // site that of the side copied to.
            using (IClipboardUtility clipboardUtility = ClipboardUtility.CreateSourceSiteUtility(GetSourceWorkingContext(command)))
            {
                using (IClipboardUtility clipboardUtilityDest = ClipboardUtility.CreateDestinationSiteUtility(GetTargetWorkingContext(command)))
                {
                    // get the paste service based on the destinationContainer
                    var pasteService = clipboardUtilityDest.GetService<ICoreObjectPaste>();

                    // Without a paste service in the destination context nothing can be pasted, so
                    // the copy fails.
                    if (pasteService == null)
                    {
                        return false;
                    }
                    var copyParams = new CopyParams(destinationContainer);
                    copyParams.Action = Siemens.Automation.ObjectFrame.Meta.Action.Copy;
                    copyParams.CopyTransientObjects = true;
                    copyParams.InvokeCanHooks = true;
                    var args = new List<object> { null };
                    // Objects are copied and pasted one at a time, overwriting on conflicts. The
                    // first failed add or paste stops the loop and its false result is returned;
                    // an empty list returns true.
                    foreach (var objectToCopy in objectsToCopy)
                    {
                        var curBrowsable = objectToCopy as ICoreObject ?? objectToCopy.GetService<ICoreObject>();
                        args[0] = curBrowsable;
                        var copyLib = clipboardUtility.GetService<ICommonCopy>();
                        returnValue = copyLib.AddFormattables(args);
                        if (!returnValue)
                        {
                            break;
                        }
                        else
                        {
                            copyParams.CopyObjectList.Clear();
                            copyParams.Add(curBrowsable);
                            pasteService.SetConflictResolver(copyParams, ConflictResolution.Overwrite);
                            returnValue = pasteService.Paste(copyParams);
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// A missing UnpairedMode argument means paired mode; a present value is unboxed as bool.
        /// </summary>
        private static bool IsUnpairedMode(ICommand command)
        {
            var value = command.Arguments["UnpairedMode"];
            if (value == null)
            {
                return false;
            }

            return (bool)value;
        }

        /// <summary>
        /// Messages are logged only, without a navigation target, under the block logic feedback
        /// category.
        /// </summary>
        private static void LogFeedbackMessage(IFeedbackService feedbackService, string messageId,
            object[] parameters)
        {
            var messageParameter = new MessageCellParameters((ILocationNavigator)null, parameters);
            feedbackService.DefaultContext.Log("FeedbackBlocklogic", messageId, DisplayStrategy.LogOnly, messageParameter);
        }

        /// <summary>
        /// Copy all tags in a tag table by using a UI service copy for a bulk action.
        /// </summary>
        /// <param name="command">Executing command.</param>
        /// <param name="sourceTagTable">Selected tag table.</param>
        /// <param name="destinationTagTable">Destination tag table.</param>
        /// <returns>True if tags was successfully copied.</returns>
        private bool CopyTagTableContent(ICommand command, ICoreObject sourceTagTable, ICoreObject destinationTagTable)
        {
            var destinationObjectsToDelete = new List<IBrowsable>();
            var sourceObjectsToCopy = new List<IBrowsable>();

            // Non-system tags of the destination table are removed first, so afterwards the table
            // holds only its system tags plus the copied tags.
            using (var destinationTags = destinationTagTable.GetLinkedObjects(TagTableData.Content, GetLinkedObjectsFlags.SupportInheritance))
            {
                for (int index = 0; index < destinationTags.Count; index++)
                {
                    ICoreObject tagInDestination = destinationTags[index];
                    IBLTag service = tagInDestination.GetService<IBLTag>();
                    if (service != null && !service.IsSystemDefined)
                    {
                        destinationObjectsToDelete.Add((IBrowsable)tagInDestination);
                    }
                }
            }

            var deleteTagsResult = ExecuteBulkDelete(command, destinationObjectsToDelete);

            if (deleteTagsResult.ReturnCode != CommandReturnCodes.Ok)
            {
                return false;
            }

            using (var sourceTags = sourceTagTable.GetLinkedObjects(TagTableData.Content, GetLinkedObjectsFlags.SupportInheritance))
            {
                for (int index = 0; index < sourceTags.Count; index++)
                {
                    ICoreObject tagInSource = sourceTags[index];
                    IBLTag service = tagInSource.GetService<IBLTag>();
                    if (service != null && !service.IsSystemDefined)
                    {
                        sourceObjectsToCopy.Add((IBrowsable)tagInSource);
                    }
                }
            }

            // A source holding only system tags counts as a successful copy.
            if (sourceObjectsToCopy.Count == 0) // all tags are system defined tag -> no tag will be copied
            {
                return true;
            }

            if (!BulkCopy(command, destinationTagTable, sourceObjectsToCopy))
            {
                return false;
            }

            // check if there weren't any conflicts while Tag Tables's copy
            var sourceAttributes = sourceTagTable.GetCoreAttributes();
            var destinationAttributes = destinationTagTable.GetCoreAttributes();


            // In paired mode a destination named differently from the source is renamed to a
            // unique name derived from the source name. Example: source "Motors", destination
            // "Tags1" gives a name based on "Motors". A failed rename returns false although the
            // tags are already copied.
            if (IsUnpairedMode(command) || destinationAttributes.Name == sourceAttributes.Name)
            {
                return true;
            }

            var workingContext = ((IDlc)destinationTagTable.Context).WorkingContext;
            var nameService = (INameService)workingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.NameService", true);
            var result = nameService.GetUniqueValue(destinationTagTable, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name", sourceAttributes.Name, false);
            if (result.Return != default(ReturnCode))
            {
                destinationAttributes.Name = (string)result.Value;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes objects on one side of the compare, skipping objects already deleted and
        /// undeletable ones. An object without a core object aborts with RuntimeError. Tag tables
        /// and tags go through the common delete command first; when that fails, or nothing else is
        /// left, its result is returned. The rest is deleted through IDeleteBlocksCommandAccess.
        /// </summary>
        private CommandResult ExecuteBulkDelete(ICommand command, IList<IBrowsable> objectsToDelete, bool isOnline = false, bool isLeftSide = true)
        {
            if (objectsToDelete.Count == 0)
            {
                // Nothing to delete counts as success.
                return new CommandResult(CommandReturnCodes.Ok);
            }

            var cmdResult = new CommandResult(CommandReturnCodes.Ok);
            var tagsToDelete = new List<ICoreObject>();
            var objectsToDeleteUsingDeleteCommand = new List<ICoreObject>();
            foreach (var browsable in objectsToDelete)
            {
                if (m_Helper.HasDeletedStatus(browsable))
                {
                    continue;
                }

                var coreObject = browsable as ICoreObject ?? browsable.GetService<ICoreObject>();
                if (coreObject == null)
                {
                    cmdResult.ReturnCode = CommandReturnCodes.RuntimeError;
                    return cmdResult;
                }

                if (!CanBeDeleted(coreObject))
                {
                    continue;
                }

                if (m_Helper.IsTagTable(coreObject))
                {
                    tagsToDelete.Add(coreObject);
                }
                else if (coreObject.GetObjectType().IsTypeOf(typeof(EAMTZTagData)) || coreObject.GetObjectType().IsTypeOf(typeof(WelratorConstantTagData)))
                {
                    tagsToDelete.Add(coreObject);
                }
                else
                {
                    objectsToDeleteUsingDeleteCommand.Add(coreObject);
                }
            }

            if (tagsToDelete.Count > 0)
            {
                var tagDeleteCmd = CommandProcessor.CreateCommand(TagDelete);

                tagDeleteCmd.CommandObjects = tagsToDelete;
                // Runs in the target working context, which is the right side for LeftToRight and
                // the left side for RightToLeft.
                tagDeleteCmd.WorkingContext = GetTargetWorkingContext(command);
                cmdResult = CommandProcessor.Execute(tagDeleteCmd).CommandResult;
            }

            if (cmdResult.ReturnCode != CommandReturnCodes.Ok ||
                objectsToDeleteUsingDeleteCommand.Count <= 0)
            {
                return cmdResult;
            }

            var deleteCommand = CommandProcessor.CreateCommand(isOnline && !isLeftSide ? OnlineDeleteRight : OfflineDelete);
            deleteCommand.CommandObjects = objectsToDeleteUsingDeleteCommand;
            // The root of the side being deleted on is the context object of the delete command.
            deleteCommand.ContextObject = isLeftSide ? m_Helper.GetLeftRoot(command) : m_Helper.GetRightRoot(command);
            var targetWorkingContext = GetTargetWorkingContext(command);
            var deleteBlocksCommand = targetWorkingContext.DlcResolver.Get<IDeleteBlocksCommandAccess>();
            return deleteBlocksCommand.ExecuteDeleteBlocks(deleteCommand);
        }

        /// <summary>
        /// Online sync. LeftToRight downloads each present left object and deletes right-only
        /// objects on the device. RightToLeft uploads each right object, sends online tags to a tag
        /// update command, and deletes left-only objects offline. Deletions run first; each failure
        /// returns at once.
        /// </summary>
        private CommandResult ExecuteOnlineSync(ICommand command)
        {
            var cmdResult = new CommandResult(CommandReturnCodes.Ok);
            var offlineDeleteItems = new List<IBrowsable>();
            var onlineDeleteItems = new List<IBrowsable>();
            var downOrUploadItems = new Dictionary<IBrowsable, string>();
            var onlineTagUploadItems = new Dictionary<IBrowsable, IBrowsable>();

            // make pairs
            var syncActionSelection = ExtractPairsFromSyncCmd(command, true);

            //Ensure that only tag tables are synced online
            var leftRoot = m_Helper.GetLeftRoot(command);
            var rightRoot = m_Helper.GetRightRoot(command);
            // The single & runs both TryGetCoreObject calls whatever the first result is.
            var tagsVisible = TryGetCoreObject(leftRoot, out var leftRootCoreObject) & TryGetCoreObject(rightRoot, out var rightRootCoreObject) && m_Helper.IsTagTable(leftRootCoreObject) && m_Helper.IsTagTable(rightRootCoreObject);

            if (command.CommandID.Equals(LeftToRight))
            {
                foreach (var item in syncActionSelection)
                {
                    if (tagsVisible && (TryGetCoreObject(item.Left, out var left) && m_Helper.IsTagTable(left) || TryGetCoreObject(item.Right, out var right) && m_Helper.IsTagTable(right)))
                    {
                        //tags (EAM) are handled as single (no operation across unit boundaries allowed
                        continue;
                    }

                    if (item.Left == null && item.Right != null && !item.Right.IsDeleted)
                    {
                        onlineDeleteItems.Add(item.Right);
                    }

                    if (item.Left != null && !item.Left.IsDeleted)
                    {
                        downOrUploadItems.Add(item.Left, Download);
                    }
                }
            }
            else if (command.CommandID.Equals(RightToLeft))
            {
                foreach (var item in syncActionSelection)
                {
                    var hasLeftCoreObject = TryGetCoreObject(item.Left, out var left);
                    var hasRightCoreObject = TryGetCoreObject(item.Right, out var right);
                    if (tagsVisible && (hasLeftCoreObject && m_Helper.IsTagTable(left) || hasRightCoreObject && m_Helper.IsTagTable(right)))
                    {
                        //tags (EAM) are handled as single (no operation across unit boundaries allowed
                        continue;
                    }

                    // Folders are skipped when syncing from the device, on either side.
                    if (hasLeftCoreObject && left.IsTypeOf(typeof(FolderData)))
                    {
                        continue;
                    }

                    if (hasRightCoreObject && right.IsTypeOf(typeof(FolderData)))
                    {
                        continue;
                    }

                    if (item.Right == null && item.Left != null)
                    {
                        offlineDeleteItems.Add(item.Left);
                    }

                    if (item.Right != null)
                    {
                        // Online tags that are not core objects are mapped to their offline
                        // counterpart, which may be null, and uploaded through the tag update
                        // command instead of the general upload.
                        if (!(item.Right is ICoreObject) && item.Right.GetService<IBLTag>() != null)
                        {
                            onlineTagUploadItems.Add(item.Right, item.Left);
                        }
                        else
                        {
                            downOrUploadItems.Add(item.Right, Upload);
                        }
                    }
                }
            }

            // delete handling
            if (offlineDeleteItems.Count > 0)
            {
                cmdResult = ExecuteBulkDelete(command, offlineDeleteItems, isOnline: true, isLeftSide: true);

                if (cmdResult.ReturnCode != CommandReturnCodes.Ok)
                {
                    return cmdResult;
                }
            }

            if (onlineDeleteItems.Count > 0)
            {
                cmdResult = ExecuteBulkDelete(command, onlineDeleteItems, isOnline: true, isLeftSide: false);

                if (cmdResult.ReturnCode != CommandReturnCodes.Ok)
                {
                    return cmdResult;
                }
            }

            if (onlineTagUploadItems.Count > 0)
            {
                // This return code is overwritten by the load commands below when there are any.
                cmdResult.ReturnCode = ExecuteOnlineTagUpload(m_Helper.GetLeftRoot(command) as ICoreObject, onlineTagUploadItems);
            }

            if (downOrUploadItems.Count <= 0)
            {
                return cmdResult;
            }

            var commandList = BuildUpDownloadCommands(command, downOrUploadItems);
            cmdResult.ReturnCode = ExecuteUpDownloadCommands(commandList);
            return cmdResult;
        }

        /// <summary>
        /// Checks whether the containing unit of the given object is already part of the synced list.
        /// </summary>
        private bool IsContainingUnitIncludedInSyncList(IBrowsable browsable, IList<ISplSwUnit> unitsInSyncList)
        {
            var coreObject = browsable as ICoreObject ?? browsable?.GetService<ICoreObject>();
            if (coreObject == null || m_Helper.IsUnit(coreObject))
            {
                return false;
            }

            // Objects of the default unit never count as covered by a selected unit, and units
            // themselves are never skipped here.
            var containingProgramUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(UnitUtilities.GetContainingProgramUnit(coreObject));
            if (containingProgramUnit != null && !containingProgramUnit.IsDefaultUnit && unitsInSyncList.Contains(containingProgramUnit))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The parent is found only when the object belongs to exactly one bracket group; the
        /// parent link of that group is returned, otherwise null.
        /// </summary>
        private ICoreObject GetParentTechnologicalObject(ICoreObject technologicalObject)
        {
            if (technologicalObject == null || !m_Helper.IsTechnologicalObject(technologicalObject))
            {
                return null;
            }

            using (var children = technologicalObject.GetLinkedObjects("Siemens.Automation.DomainModel.SWObjectData.ChildToParentBracketGroupForSwObjects", GetLinkedObjectsFlags.SupportInheritance))
            {
                // ensure that technologicalObject has only one parent
                return children.Count != 1 ? null : children[0].GetLinkedObject("Siemens.Welrator.Lang.Model.Blocks.BracketGroupForSWObjectsBase.Parent", GetLinkedObjectsFlags.SupportInheritance);
            }
        }

        private bool IsTechObjParentExistsInTechObjParentList(ICoreObject coreObject, IList<ICoreObject> toParentList)
        {
            return coreObject != null && m_Helper.IsTechnologicalObject(coreObject) && toParentList.Contains(GetParentTechnologicalObject(coreObject));
        }

        /// <summary>
        /// Builds at most one download and one upload command, in that order, each dropped when
        /// empty. Items go to the command named by their marker.
        /// </summary>
        private IList<ICommand> BuildUpDownloadCommands(ICommand command, ICollection<KeyValuePair<IBrowsable, string>> commandList)
        {
            var isControllerOnline = m_Helper.IsOnline(m_Helper.GetRightRoot(command));
            var isPlusPlc = m_IecplFacade.IsPlusPLC((ICoreObject)m_Helper.GetRightRoot(command));
            // Only an online controller passing the facade's IsPlusPLC check uses full loads.
            var controllerUploadDownloadAllowed = isControllerOnline && isPlusPlc;

            var commands = new List<ICommand>(commandList.Count);

            // default command parameters for download
            var downloadParameter = new NameObjectCollection
            {
                {"LoadGroups", "SW"},
                {"DownloadDialog", "TryToHide"},
                {"LoadMessageOption", "PreventOverwriteRequest"}
            };
            var downloadCommand = CommandProcessor.CreateCommand("Application.DownloadEx", new ArrayList(), downloadParameter);

            // default command parameters for upload
            var uploadParameter = new NameObjectCollection
            {
                {"LoadGroups", "SW"},
                {"UploadDialog", "TryToHide"},
                {"LoadMessageOption", "PreventOverwriteRequest"}
            };
            var uploadCommand = CommandProcessor.CreateCommand("Application.Upload", new ArrayList(), uploadParameter);

            if (!controllerUploadDownloadAllowed)
            {
                foreach (var item in commandList)
                {
                    if (item.Value.CompareTo(Download) == 0)
                    {
                        downloadCommand.CommandObjects.Add(item.Key);
                    }
                    else if (item.Value.CompareTo(Upload) == 0)
                    {
                        uploadCommand.CommandObjects.Add(item.Key);
                    }
                }
            }
            else
            {
                // clear the command objects and add the plc object when a full download/upload must be executed
                var isDowndloadCleared = false;
                var isUploadCleared = false;
                foreach (var item in commandList)
                {
                    var isDownload = item.Value.Equals(Download);
                    if (TryGetCoreObject(item.Key, out var plcObject))
                    {
                        // A tags folder or a controller target turns that direction into a full
                        // load of its root: the command objects are cleared, the left root is
                        // added for downloads and the right root for uploads. Later items of that
                        // direction are no longer added. Example: [Block1, TagsFolder, Block2] as
                        // downloads end as [leftRoot] in any order.
                        if (m_Helper.IsTagsFolder(plcObject) ||
                            m_Helper.IsS7ControllerTarget(plcObject))
                        {
                            if (isDownload && !isDowndloadCleared)
                            {
                                downloadCommand.CommandObjects.Clear();
                                downloadCommand.CommandObjects.Add(m_Helper.GetLeftRoot(command));
                                isDowndloadCleared = true;
                            }
                            else if (!isDownload && !isUploadCleared)
                            {
                                uploadCommand.CommandObjects.Clear();
                                uploadCommand.CommandObjects.Add(m_Helper.GetRightRoot(command));
                                isUploadCleared = true;
                            }
                        }
                    }
                    if (isDownload && !isDowndloadCleared)
                    {
                        downloadCommand.CommandObjects.Add(item.Key);
                    }
                    else if (!isDownload && !isUploadCleared)
                    {
                        uploadCommand.CommandObjects.Add(item.Key);
                    }
                }
            }

            if (downloadCommand.CommandObjects.Count > 0)
            {
                commands.Add(downloadCommand);
            }

            if (uploadCommand.CommandObjects.Count > 0)
            {
                commands.Add(uploadCommand);
            }

            return commands;
        }

        /// <summary>
        /// Runs the commands in order and stops at the first that does not return Ok, returning its
        /// code; an empty list gives Ok.
        /// </summary>
        private CommandReturnCodes ExecuteUpDownloadCommands(IList<ICommand> commands)
        {
            var ret = CommandReturnCodes.Ok;
            foreach (var cmd in commands)
            {
                var result = CommandProcessor.Execute(cmd);
                if (result.CommandResult.ReturnCode == CommandReturnCodes.Ok)
                {
                    continue;
                }

                ret = result.CommandResult.ReturnCode;
                break;
            }

            return ret;
        }

        /// <summary>
        /// Without an offline tag table there is nowhere to write, so a RuntimeError is returned.
        /// Otherwise the whole online-to-offline tag map goes into one UpdateOnlineTagsToOffline
        /// command on that table.
        /// </summary>
        private CommandReturnCodes ExecuteOnlineTagUpload(ICoreObject offlineTagTable, IDictionary<IBrowsable, IBrowsable> tags)
        {
            if (offlineTagTable == null)
            {
                return CommandReturnCodes.RuntimeError;
            }

            NameObjectCollection param = new NameObjectCollection(1) {{"Tags", tags}};
            var syncCommand = CommandProcessor.CreateCommand("IECPL.BlockLogic.UpdateOnlineTagsToOffline", new List<ICoreObject> {offlineTagTable}, param);
            CommandProcessor.Execute(syncCommand);
            return syncCommand.CommandResult.ReturnCode;
        }

        /// <summary>
        /// Working context of the side copied from: the left root for LeftToRight, the right root
        /// for RightToLeft, null for any other ID.
        /// </summary>
        private IWorkingContext GetSourceWorkingContext(ICommand command)
        {
            IWorkingContext result = null;
            if (command.CommandID.Equals(LeftToRight))
            {
                var coreObject = m_IecplFacade.GetCoreObjectFromBrowsable(m_Helper.GetLeftRoot(command), true);
                if (coreObject != null)
                {
                    result = ((IDlc)coreObject.Context).WorkingContext;
                }
            }
            else if (command.CommandID.Equals(RightToLeft))
            {
                var coreObject = m_IecplFacade.GetCoreObjectFromBrowsable(m_Helper.GetRightRoot(command), true);
                if (coreObject != null)
                {
                    result = ((IDlc)coreObject.Context).WorkingContext;
                }
            }
            return result;
        }

        /// <summary>
        /// Working context of the side written to, mirroring GetSourceWorkingContext; BulkCopy and
        /// ExecuteBulkDelete depend on this choice.
        /// </summary>
        private IWorkingContext GetTargetWorkingContext(ICommand command)
        {
            IWorkingContext result = null;
            if (command.CommandID.Equals(LeftToRight))
            {
                var coreObject = m_IecplFacade.GetCoreObjectFromBrowsable(m_Helper.GetRightRoot(command), true);
                if (coreObject != null)
                {
                    result = ((IDlc)coreObject.Context).WorkingContext;
                }
            }
            else if (command.CommandID.Equals(RightToLeft))
            {
                var coreObject = m_IecplFacade.GetCoreObjectFromBrowsable(m_Helper.GetLeftRoot(command), true);
                if (coreObject != null)
                {
                    result = ((IDlc)coreObject.Context).WorkingContext;
                }
            }
            return result;
        }


        /// <summary>
        /// Handle version creations in library for each library element that was instantiated.
        /// </summary>
        private bool HandleLibraryTypeCreation(ICommand command, IList<Tuple<IBrowsable, IBrowsable>> libraryTypesToInstantiate)
        {
            // Nothing to instantiate counts as failure, so ExecuteOfflineSync denies the command.
            if (libraryTypesToInstantiate == null || libraryTypesToInstantiate.Count == 0 || libraryTypesToInstantiate[0] == null)
            {
                return false;
            }

            var returnValue = false;
            var commandProcessor = ((ICoreObject)libraryTypesToInstantiate[0].Item1).LoadDlc<ICommandProcessor>("Siemens.Automation.CommonServices.CommandProcessor");

            // one instance object is used for each DefaultVersion object
            var instancesCache = new Dictionary<IVersionObject, IInstanceObject>();

            foreach (var instantiationData in libraryTypesToInstantiate)
            {
                var libraryObject = instantiationData.Item1 as ICoreObject;
                // A library type is replaced by its default version; only version data is
                // instantiated.
                var versionObject = m_Helper.IsLibraryTypeData(libraryObject) ? m_Helper.GetDefaultVersionOfLibraryType(libraryObject) : libraryObject;

                if (versionObject != null && m_Helper.IsLibraryVersionData(versionObject))
                {
                    // The destination folder is resolved with the right root as source root and
                    // the parent folder found earlier as target root.
                    var targetFolder = GetTargetFolder(m_Helper.GetRightRoot(command), instantiationData.Item2, instantiationData.Item1, null) as IBrowsable;
                    if (targetFolder != null)
                    {
                        var containingTarget = ((ICoreObject)targetFolder).GetTarget();
                        var browser = ((ICoreObject)targetFolder).LoadDlc<ILibraryBrowser>("Siemens.Automation.CommonServices.Library.LibraryBrowserDlc");
                        IVersionObject versionObjectFromRootInLibrary;
                        var versionInfo = versionObject.GetAttributeSet<IVersionInfo>();
                        browser.TryGetVersionByGuid(versionInfo.VersionGuid, out versionObjectFromRootInLibrary);
                        // The command is instantiated only when the version is not found from the
                        // folder's library or has no instance on the folder's controller. An
                        // existing instance counts as success. The result is true when at least
                        // one item succeeds or already exists.
                        if (versionObjectFromRootInLibrary == null ||
                            versionObjectFromRootInLibrary.GetInstanceOfVersionOnTarget(containingTarget, instancesCache) == null)
                        {
                            var instantiateCommand = LibraryTypeHelper.CreateLibraryInstantiateCommand(commandProcessor, targetFolder, instantiationData.Item1);
                            instantiateCommand = commandProcessor.Execute(instantiateCommand);
                            if (instantiateCommand.CommandResult.ReturnCode == CommandReturnCodes.Ok)
                            {
                                returnValue = true;
                            }
                        }
                        else
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the core object of the given browsable, either the browsable itself or its core object service.
        /// </summary>
        /// <param name="browsable"></param>
        /// <param name="coreObject"></param>
        /// <returns>True if a core object was found.</returns>
        private static bool TryGetCoreObject(IBrowsable browsable, out ICoreObject coreObject)
        {
            if (browsable != null)
            {
                var coreLeft = browsable as ICoreObject;
                if (coreLeft != null)
                {
                    coreObject = coreLeft;
                    return true;
                }

                coreObject = browsable.GetService<ICoreObject>();
                return coreObject != null;
            }

            coreObject = null;
            return false;
        }
        #endregion

        #region IDlc
        /// <summary>
        /// Stores the working context that every service lookup of this target uses; a null context
        /// is rejected.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                var par = new ArgumentNullException("workingContext");
                throw par;
            }

            m_WorkingContext = workingContext;

            return true;
        }

        /// <summary>
        /// Unloading is never blocked.
        /// </summary>
        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return PreDetachResults.Allow;
            }
        }

        string IDlc.ClassName
        {
            get
            {
                CheckForDetach();
                return GetType().FullName;
            }
        }

        /// <summary>
        /// Creates a new target that shares the facades, has its own helpers and no cached state,
        /// and is attached to the given context. A failed attach raises a DlcManagerException.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            IDlc ret = new LeftRightSync(m_IecplFacade, m_CoreExtensionFacade);

            bool attached = ret.Attach(workingContext);
            if (!attached)
            {
                throw new DlcManagerException("SyncCommandTarget.Attach method failed");
            }

            return ret;
        }

        /// <summary>
        /// Clears the context; afterwards ClassName and WorkingContext throw through
        /// CheckForDetach.
        /// </summary>
        void IDlc.Detach()
        {
            m_DetachCalled = true;
            m_WorkingContext = null;
        }

        void IDlc.PostAttach()
        {
            // nothing to do
        }

        void IDlc.PreDetach()
        {
            m_PreDetachCalled = true;
        }

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                CheckForDetach();
                return m_WorkingContext;
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException once PreDetach or Detach has run; only ClassName and
        /// WorkingContext call it.
        /// </summary>
        private void CheckForDetach()
        {
            if (!m_DetachCalled && !m_PreDetachCalled)
            {
                return;
            }

            var ex = new ObjectDisposedException(
                "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.HighLevelCompare.MatchingProvider",
                "PreDetach or Detach already called");
            throw ex;
        }
        #endregion
    }
}
