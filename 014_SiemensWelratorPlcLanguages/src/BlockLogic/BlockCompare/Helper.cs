/*
 * Answers the questions a block compare asks about core objects: what kind of object or folder
 * something is, whether it is online, deleted or unsupported, and how library instances, versions
 * and types link to each other. Compare state is reduced in two steps.
 * ConvertFingerprintIdToComparedProperty turns fingerprint ids into ComparedProperty keys.
 * CalculateCompareResults then folds the per-property results stored under those keys into Equal,
 * Unequal or None, filtered by the EqualityCriteria that ConvertToEqualityCriteria builds from
 * strings. The only state is the readonly fingerprint ids and folder names. Folder creation runs
 * CanCreateFolder first, which polls every loaded IFolderUtilities Dlc and then the folder
 * service.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.BlockLogic.Model.Blocks;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainServices.FolderService;
using Version = System.Version;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Implements both helper interfaces with one instance; it holds no mutable state, so the only
    /// per-instance data are the fingerprint ids built in the field initializers.
    /// </summary>
    internal class Helper : IHelper, Siemens.Welrator.Lang.Compare.UI.DetailedCompare.ICompareHelperFacade
    {
        #region "Fields"
        /// <summary>
        /// Full folder type names; IsFolderOfThatType matches a folder when its Subtype occurs
        /// inside one of these strings, while IsOnline compares TagsOnlineFolder against a
        /// browsable type name for exact equality.
        /// </summary>
        private const string TagsFolder = "Siemens.Automation.DomainModel.FolderData.ControllerTagsFolder";
        private const string TagsOnlineFolder = "Siemens.Automation.DomainModel.FolderData.ControllerTagsOnlineFolder";
        private const string DataTypeFolder = "Siemens.Automation.DomainModel.FolderData.ControllerDataTypeFolder";
        private const string ProgramBlocksFolder = "Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder";
        private const string ProgramUnitsFolder = "Siemens.Automation.DomainModel.FolderData.ProgramUnitsFolder";
        private const string TechFolder = "Siemens.Automation.DomainModel.FolderData.TechnologicalParamFolder";
        /// <summary>
        /// These private ids are read only by ConvertFingerprintIdToComparedProperty, where each
        /// one selects a single ComparedProperty.
        /// </summary>
        private readonly FingerprintId AlarmUserDataFingerprintId = new FingerprintId("AlarmUserData");
        private readonly FingerprintId AlarmVersionFingerprintId = new FingerprintId("AlarmVersion");
        private readonly FingerprintId EventFingerprintId = new FingerprintId("Event");
        private readonly FingerprintId LibraryTypeFingerprintId = new FingerprintId("LibraryType");
        /// <summary>
        /// Unlike the expression-bodied ids below, this one is built once per instance and exposed
        /// through a getter.
        /// </summary>
        public FingerprintId SupervisionFingerprintId { get; } = new FingerprintId("Supervision");
        private readonly FingerprintId TOFingerprintId = new FingerprintId("TO");
        private readonly FingerprintId UnitInterfaceFingerprintId = new FingerprintId("UnitInterface");
        /// <summary>
        /// Matched with Contains, so every id placed in this array maps to
        /// ComparedProperty.Runtime.
        /// </summary>
        private readonly FingerprintId[] RuntimeFingerprintIds = { FingerprintId.Runtime };
        /// <summary>
        /// Ids in this list map to ComparedProperty.None instead of throwing; the list is tested
        /// last in the mapping, so an id that also matches an earlier branch gets that branch's
        /// property.
        /// </summary>
        internal readonly FingerprintId[] IgnoreFingerprintIds =
        {
            new FingerprintId("RuntimeEx"),new FingerprintId("UsedLibraryVersions"), new FingerprintId("STEP7Binary"), new FingerprintId("UnitCodeElementInterface"),
            new FingerprintId("UsedTags"),new FingerprintId("UsedTagsOnlyBlockInterface"),FingerprintId.VersionControlInterface,FingerprintId.CallerMemoryLayout,FingerprintId.StructureMemoryLayout,FingerprintId.UserLibraryInterface
        };
        #endregion "Fields"

        #region "Public Interface members"
        /// <summary>
        /// Each read of these properties builds a new FingerprintId; the mapping method compares
        /// them with ==, so a match depends on FingerprintId equality comparing content rather than
        /// reference.
        /// </summary>
        public FingerprintId TagTableValidConstantsFingerprintId => new FingerprintId("TagTableValidConstants");
        public FingerprintId TagTableValidContentFingerprintId => new FingerprintId("TagTableValidContent");
        public FingerprintId TagTableCompleteContentFingerprintId => new FingerprintId("TagTableCompleteContent");
        public FingerprintId TagTableCompleteConstantsFingerprintId => new FingerprintId("TagTableCompleteConstants");
        public FingerprintId TagTableInvalidConstantsFingerprintId => new FingerprintId("TagTableInvalidConstants");
        public FingerprintId TagTableInvalidContentFingerprintId => new FingerprintId("TagTableInvalidContent");
        /// <summary>
        /// Private, unlike its neighbours; the mapping turns it into
        /// ComparedProperty.TextualEditorInterfaceContent, which the TextualInterfaceEditor
        /// criterion reads.
        /// </summary>
        private readonly FingerprintId TextualEditorInterfaceContentFingerprintId = new FingerprintId("TextualEditorInterfaceContent");
        /// <summary>
        /// This id is neither mapped nor in IgnoreFingerprintIds, so passing it to
        /// ConvertFingerprintIdToComparedProperty ends in the BlockLogicException.
        /// </summary>
        public FingerprintId TagAreaConfigurationFingerprintId => new FingerprintId("TagRetainConfiguration");
        public FingerprintId GraphExternalTextsFingerprintId => new FingerprintId("GraphExternalTexts");
        /// <summary>
        /// Maps to ComparedProperty.UnitCodeElementProperties, while the "UnitCodeElementInterface"
        /// id sits in the ignore list and maps to None.
        /// </summary>
        public FingerprintId UnitCodeElementFingerprintId => new FingerprintId("UnitCodeElementProperties");

        public bool IsLibraryData(ICoreObject coreObject)
        {
            // Matches by exact type id, whereas the next method uses IsTypeOf.
            return coreObject.GetObjectType().Id == LibraryData.TypeId;
        }

        public bool IsControllerTargetData(ICoreObject coreObject)
        {
            // Accepts both the offline and the online controller target types.
            return coreObject.IsTypeOf(typeof(ControllerTargetData)) || coreObject.IsTypeOf(typeof(OnlineControllerTargetData));
        }

        public bool IsS7ControllerTarget(ICoreObject coreObject)
        {
            // Only the two S7 target type ids, offline and online, qualify.
            TypeId targerTypeId = coreObject.GetObjectType().Id;
            return targerTypeId == S7ControllerTargetData.TypeId || targerTypeId == S7ControllerOnlineTargetData.TypeId;
        }

        /// <param name="coreObject">instance of code block or data block (online or offline)</param>
        /// <returns>true if block is code block or data block type</returns>
        public bool IsBlock(ICoreObject coreObject)
        {
            // A block here is any code or data block, offline or online; UDTs, classes and methods
            // are tested separately.
            return IsCodeBlockData(coreObject) || IsDataBlockData(coreObject);
        }

        /// <param name="coreObject">instance of FC or OB (online or offline)</param>
        /// <returns>true if block is FC or OB type</returns>
        public bool IsCodeBlockData(ICoreObject coreObject)
        {
            // Exact type id comparison against the offline and online code block types.
            var code = coreObject.GetObjectType().Id;
            return (code == CodeBlockData.TypeId || code == OnlineCodeBlockData.TypeId);
        }

        /// <param name="coreObject">instance of DB (online or offline)</param>
        /// <returns>true if block is DB type</returns>
        public bool IsDataBlockData(ICoreObject coreObject)
        {
            // Exact type id comparison against the offline and online data block types.
            var type = coreObject.GetObjectType().Id;
            return (type == DataBlockData.TypeId || type == OnlineDataBlockData.TypeId);
        }

        public bool IsClassData(ICoreObject coreObject)
        {
            return coreObject.GetObjectType().Id == ClassData.TypeId;
        }

        public bool IsMethodData(ICoreObject coreObject)
        {
            return coreObject.GetObjectType().Id == MethodData.TypeId;
        }

        /// <summary>
        /// Returns true if the subtype of the block starts with OB
        /// </summary>
        /// <param name="coreObject">CoreObject to check</param>
        public bool IsOB(ICoreObject coreObject)
        {
            // The subtype comes from the ICoreAttributes set; it is upper-cased with the invariant
            // culture, so a subtype "ob_Cyclic" becomes "OB_CYCLIC" and counts, while a null or
            // empty subtype yields false.
            string subType = (coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes).Subtype;
            return (!String.IsNullOrEmpty(subType) && subType.ToUpperInvariant().StartsWith("OB"));
        }

        public bool IsUdt(ICoreObject coreObject)
        {
            // Version objects are rejected first, so a library version never counts as a UDT even
            // if its type id would match.
            return !coreObject.IsTypeOf(typeof(VersionObjectBase)) &&
                   (coreObject.GetObjectType().Id == UserTypeData.TypeId ||
                    coreObject.GetObjectType().Id == OnlineUserTypeData.TypeId);
        }

        public bool IsNamedValueTypeDocument(ICoreObject coreObject)
        {
            ITiaDocumentData tiaDoc = coreObject.GetService<ITiaDocumentData>();
            // Three conditions must all hold: the object offers a document service, the document
            // name passes the named-value-type test, and its path lies inside a unit.
            return (tiaDoc != null && UnitNameFromDocumentResolver.IsNamedValueTypeDocument(tiaDoc.Name) && UnitNameFromDocumentResolver.IsTypeInUnitPath(tiaDoc.Path));
        }

        public bool IsTechnologicalObject(ICoreObject coreObject)
        {
            TypeId type = coreObject.GetObjectType().Id;
            // Offline and online technological data block types.
            return (type == TechnologicalDataBlockData.TypeId || type == OnlineTechnologicalDataBlockData.TypeId);
        }

        public bool IsTagTable(ICoreObject coreObject)
        {
            TypeId type = coreObject.GetObjectType().Id;
            // Three type ids count as tag tables: the offline and online EAMTZ tables and the
            // plain TagTableData type.
            return (type == EAMTZTagTableData.TypeId || type == OnlineEAMTZTagTableData.TypeId || type == TagTableData.TypeId);
        }

        public bool IsDefaultTagTable(ICoreObject coreObject)
        {
            // A default tag table is a tag table whose core attributes mark it undeletable; the
            // tag table test runs first so the attribute is read only for tag tables.
            return IsTagTable(coreObject) && ((ICoreAttributes)coreObject.GetAttributeSet(typeof(ICoreAttributes))).IsUndeletable;
        }

        public bool IsUnit(ICoreObject coreObject)
        {
            TypeId type = coreObject.GetObjectType().Id;
            return (type == UnitData.TypeId || type == OnlineUnitData.TypeId);
        }
        public bool IsDocument(ICoreObject coreObject)
        {
            TypeId type = coreObject.GetObjectType().Id;
            // Offline and online document handle types.
            return (type == OnlineDocumentHandleData.TypeId || type == DocumentHandleData.TypeId);
        }

        public bool IsTag(ICoreObject coreObject)
        {
            TypeId type = coreObject.GetObjectType().Id;
            // Two tag kinds qualify, the EAMTZ tag and the constant tag; neither has an online
            // type in this test.
            return (type == EAMTZTagData.TypeId || type == WelratorConstantTagData.TypeId);
        }

        public bool IsMasterCopy(ICoreObject coreObject)
        {
            // Exact type id match against the library master copy type.
            return coreObject.GetObjectType().Id == LibraryMasterCopyData.TypeId;
        }
        /// <inheritdoc />
        public bool IsLibraryTypeData(ICoreObject coreObject)
        {
            // Uses IsTypeOf, so any object of the by-copy type object type counts, while the
            // version tests below compare exact type ids.
            return coreObject.IsTypeOf(typeof(IECPLByCopyTypeObject));
        }

        /// <inheritdoc />
        public bool IsLibraryTypeDocument(ICoreObject coreObject)
        {
            return coreObject.IsTypeOf(typeof(DocumentHandleDataByCopyTypeObject));
        }

        /// <inheritdoc />
        public bool IsLibraryVersionData(ICoreObject coreObject)
        {
            // A version is any of the three by-copy version kinds: code block, UDT or document.
            return IsLibraryTypeCodeBlock(coreObject) || IsLibraryTypeUdt(coreObject) || IsLibraryVersionDocument(coreObject);
        }

        /// <inheritdoc />
        public bool IsLibraryTypeCodeBlock(ICoreObject coreObject)
        {
            // Exact type id match against the code block by-copy version type.
            return coreObject.GetObjectType().Id ==  CodeBlockDataByCopyVersionObject.TypeId;
        }

        /// <inheritdoc />
        public bool IsLibraryTypeUdt(ICoreObject coreObject)
        {
            // Exact type id match against the UDT by-copy version type.
            return coreObject.GetObjectType().Id == UserTypeDataByCopyVersionObject.TypeId;
        }

        /// <inheritdoc />
        public bool IsLibraryVersionDocument(ICoreObject coreObject)
        {
            // Exact type id match against the document by-copy version type.
            return coreObject.GetObjectType().Id == DocumentDataByCopyVersionObject.TypeId;
        }

        /// <summary>
        /// Gets the left Root.
        /// </summary>
        /// <returns>The left root.</returns>
        public IBrowsable GetLeftRoot(ICommand command)
        {
            // The left side of a compare is passed in the command arguments under "LeftRoot"; a
            // missing value or one that is not IBrowsable becomes an ArgumentException.
            IBrowsable browsable = command.Arguments["LeftRoot"] as IBrowsable;
            if (browsable == null)
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture,
                                  "Second command object is either null or not of type [{0}]", typeof(IBrowsable)));
            }
            return browsable;
        }

        /// <summary>
        /// Gets the right root.
        /// </summary>
        /// <returns>The right root.</returns>
        public IBrowsable GetRightRoot(ICommand command)
        {
            // Same as GetLeftRoot, reading the "RightRoot" argument.
            IBrowsable browsable = command.Arguments["RightRoot"] as IBrowsable;
            if (browsable == null)
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture,
                                  "Second command object is either null or not of type [{0}]", typeof(IBrowsable)));
            }
            return browsable;
        }

        /// <summary>
        /// Verifies if the given IBrowsable is null or Deleted or Deleting
        /// </summary>
        /// <param name="browsable">The browsable to verify</param>
        /// <returns>False if the given object is valid(not null , and neither deleted nor 
        /// deleting), true otherwise.</returns>
        public bool HasDeletedStatus(IBrowsable browsable)
        {
            // A null browsable counts as deleted.
            if (browsable == null)
            {
                return true;
            }

            // If no core object can be resolved from the browsable, the method falls through and
            // reports false, so the object is treated as valid.
            ICoreObject coreObject = Utilities.IecplUtilitiesFacade.Instance.GetCoreObjectFromBrowsable(browsable, true);
            if (coreObject != null)
            {
                return coreObject.IsDeleted || coreObject.IsDeleting;
            }

            return false;
        }

        /// <param name="command">The command that will be verified for deleted status</param>
        /// <returns>True if the command of null or the command has element(s) that are null or deleted or deleting. False otherwise.</returns>
        public bool HasDeletedStatus(ICommand command)
        {
            // A null command counts as deleted; otherwise the command objects are checked first
            // and then the argument values, and the first deleted or deleting object found returns
            // true.
            if (command == null)
            {
                return true;
            }
            if (command.CommandObjects != null)
            {
                for (int i = 0; i < command.CommandObjects.Count; i++)
                {
                    // Each command object must be an ICoreObject or null; the hard cast throws for
                    // any other type, and null entries are skipped.
                    ICoreObject coreObject = (ICoreObject)command.CommandObjects[i];
                    if (coreObject != null)
                    {
                        if (coreObject.IsDeleted || coreObject.IsDeleting)
                        {
                            return true;
                        }
                    }
                }
            }
            // With no arguments, only the command objects decide, and they were all found valid
            // above.
            if (command.Arguments == null)
            {
                return false;
            }
            foreach (object o in command.Arguments.AllValues)
            {
                // Argument values that are not core objects, such as strings or flags, are skipped
                // by the as cast.
                ICoreObject argCoreObj = o as ICoreObject;
                if (argCoreObj != null)
                {
                    if (argCoreObj.IsDeleted || argCoreObj.IsDeleting)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool HasUnsupportedStatus(IBrowsable rootObject)
        {
            // A null root counts as unsupported, as does a root with no controller target above
            // it.
            if (rootObject != null)
            {
                ICoreObject controller = IecplUtilitiesFacade.Instance.GetControllerTarget(rootObject);
                if (controller == null)
                {
                    return true;
                }
                ITargetInfoContainer targetInfo = IecplUtilitiesFacade.Instance.GetTargetInfo(controller);
                // Missing target info is treated as supported, so the result is false here.
                if (targetInfo == null)
                {
                    return false;
                }
                // The version info must be an IPlcVersionInfoAllPlcs for this cast; the result is
                // the negation of IsPlcSupported.
                return (!((IPlcVersionInfoAllPlcs)targetInfo.VersionInfo).IsPlcSupported);
            }

            return true;
        }

        /// <summary>
        /// Check if given root object is in online state
        /// </summary>
        /// <param name="rootObject">Root object</param>
        /// <returns>True if rootObject is in online state, false otherwise</returns>
        public bool IsOnline(IBrowsable rootObject)
        {
            // The root must also be an ICoreObject, because both the service lookup and the online
            // test cast it directly.
            if (rootObject == null)
            {
                throw new ArgumentNullException("rootObject");
            }

            ISplOnlineService onlineService = CoreExtensions.GetCommonService<ISplOnlineService>((ICoreObject)rootObject);
            // The online tags folder counts as online by its browsable type name alone, even when
            // no online service is present.
            if (rootObject.GetBrowsableType().TypeName == TagsOnlineFolder)
            {
                return true;
            }
            else
            {
                // Any other object is online only when the online service exists and recognises it
                // as an online object.
                return (onlineService != null && onlineService.IsOnlineObject((ICoreObject)rootObject));
            }
        }

        /// <summary>
        /// Gets the default version object of the library type
        /// </summary>
        /// <param name="libraryTypeObject">LibraryType object</param>
        /// <returns>ICoreObject of the version object</returns>
        /// <exception cref="ArgumentNullException">Argument value is null</exception>
        /// <exception cref="ArgumentException">Argument is invalid</exception>
        public ICoreObject GetDefaultVersionOfLibraryType(ICoreObject libraryTypeObject)
        {
            // Null input throws ArgumentNullException, and an object that is not a library type
            // throws ArgumentException, before the logic object is fetched.
            if (libraryTypeObject == null)
            {
                throw new ArgumentNullException("libraryTypeObject");
            }
            if (!IsLibraryTypeData(libraryTypeObject))
            {
                throw new ArgumentException("The given object is not IECPLByCopyTypeObject", "libraryTypeObject");
            }
            ITypeObject type = libraryTypeObject.GetLogicObject<ITypeObject>();
            IVersionObject versionObject;
            // The bool result of TryGetDefaultVersion is not used; the out value alone decides,
            // and a type with no default version returns null.
            type.TryGetDefaultVersion(out versionObject);
            if (versionObject != null)
            {
                return versionObject.CoreObject;
            }
            return null;
        }


        /// <summary>
        /// Retrieve VersionGuid of VersionObject
        /// </summary>
        /// <param name="versionObject">version object</param>
        /// <returns></returns>
        public Guid GetVersionGuidOfVersionObject(ICoreObject versionObject)
        {
            // The version object must carry an IVersionInfo attribute set; a missing VersionGuid
            // comes back as Guid.Empty.
            var versionGuid = Guid.Empty;
            var versinInfo = (IVersionInfo)versionObject.GetAttributeSet(typeof(IVersionInfo));
            if (versinInfo.VersionGuid != Guid.Empty)
            {
                versionGuid = versinInfo.VersionGuid;
            }
            return versionGuid;
        }

        /// <summary>
        /// Retrieve TypeGuid of TypeObject
        /// </summary>
        /// <param name="typeObject">Type object</param>
        /// <returns></returns>
        public Guid GetTypeGuidOfTypeObject(ICoreObject typeObject)
        {
            // The false argument is passed to the attribute set lookup, and an object without
            // ITypeInfo yields Guid.Empty instead of throwing.
            var typeInfo = typeObject.GetAttributeSet(typeof(ITypeInfo), false) as ITypeInfo;
            if (typeInfo == null)
            {
                return Guid.Empty;
            }
            return typeInfo.TypeGuid;
        }

        /// <summary>
        /// Retrieve TypeGuid of TypeObject of an instance of LibraryType.
        /// </summary>
        /// <param name="instanceObject">The instance of a library type object</param>
        /// <returns></returns>
        public Guid GetTypeGuidOfTypeObjectOfInstanceObject(ICoreObject instanceObject)
        {
            if (instanceObject == null)
            {
                throw new ArgumentNullException("instanceObject");
            }
            // The chain runs from the instance through its IsInstanceOf link to the version, then
            // to the parent type, then to the type guid; a missing link or parent gives
            // Guid.Empty.
            var versionObject = instanceObject.GetLinkedObject(LibraryTypeData.IsInstanceOf.Id);
            if (versionObject == null)
            {
                return Guid.Empty;
            }
            // GetParentTypeOfVersionObject throws if the linked object is not one of the three
            // version kinds, so an instance linked to something else raises ArgumentException here
            // rather than returning Guid.Empty.
            var typeObject = GetParentTypeOfVersionObject(versionObject);
            if (typeObject != null)
            {
                return GetTypeGuidOfTypeObject(typeObject);
            }
            return Guid.Empty;
        }

        /// <summary>
        /// verifies, if the element is a library element. 
        /// </summary>
        /// <param name="libraryElement"></param>
        /// <returns>true, if it is a library element(eg vesion or type).</returns>
        public bool IsLibraryElement(ICoreObject libraryElement)
        {
            if (libraryElement == null)
            {
                throw new ArgumentNullException("libraryElement");
            }
            // True for a library type or for any of the three version kinds; a null argument
            // throws instead of returning false.
            return IsLibraryTypeData(libraryElement) || IsLibraryVersionData(libraryElement);
        }

        public ICoreObject GetParentTypeOfVersionObject(ICoreObject versionCoreObject)
        {
            if (versionCoreObject == null)
            {
                throw new ArgumentNullException("versionCoreObject");
            }
            // Two checks guard the lookup: the type id test first, then the IVersionObject
            // service; either failing throws ArgumentException.
            if (!IsLibraryVersionData(versionCoreObject))
            {
                throw new ArgumentException("The given object is not a version object", "versionCoreObject");
            }
            var logicObject = ServiceProviderHelper.AccessService<IVersionObject>(versionCoreObject);
            if (logicObject == null)
            {
                throw new ArgumentException("The given object is not a version object", "versionCoreObject");
            }
            // The version's logic object resolves its type object, whose core object is returned.
            return logicObject.GetTypeObject().CoreObject;
        }

        public bool IsProgramBlocksFolder(ICoreObject coreObject)
        {
            // Each folder predicate delegates to IsFolderOfThatType with one of the folder name
            // constants.
            return IsFolderOfThatType(coreObject, ProgramBlocksFolder);
        }

        public bool IsTagsFolder(ICoreObject coreObject)
        {
            // Accepts both the offline and the online tags folder; IsOnlineTagsFolder below
            // accepts only the online one.
            return IsFolderOfThatType(coreObject, TagsFolder) || IsFolderOfThatType(coreObject, TagsOnlineFolder);
        }

        public bool IsOnlineTagsFolder(ICoreObject coreObject)
        {
            return IsFolderOfThatType(coreObject, TagsOnlineFolder);
        }

        public bool IsDataTypeFolder(ICoreObject coreObject)
        {
            return IsFolderOfThatType(coreObject, DataTypeFolder);
        }

        public bool IsTechnoFolder(ICoreObject coreObject)
        {
            return IsFolderOfThatType(coreObject, TechFolder);
        }

        public bool IsInsideUnit(ICoreObject coreObject)
        {
            // Delegates to the IsInsideUnit extension on the core object.
            return coreObject.IsInsideUnit();
        }

        public bool IsProgramUnitsFolder(ICoreObject coreObject)
        {
            return IsFolderOfThatType(coreObject, ProgramUnitsFolder);
        }

        /// <summary>
        /// Verifies if the given ICoreObject supports units.
        /// </summary>
        /// <param name="element">The item that will be verified for SupportsUnit </param>
        public bool SupportsUnit(ICoreObject element)
        {
            // Support is decided by whether a unit manager service exists for the element's
            // target; if the extension facade is unavailable the answer is false.
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            ICoreExtensionServiceFacade facade = CoreExtensionFacade.Instance;
            ISplSwUnitManager provider =
                    facade != null ? facade.GetUnitService<ISplSwUnitManager>(element.GetTarget()) : null;
            return provider != null;
        }
        #endregion "Public Interface members"

        #region "private helpers"

        /// <summary>
        /// checks if the corresponding folder exist and matches.
        /// </summary>
        /// <param name="coreObject"> folder </param>
        /// <param name="type">the type of the folder to verify</param>
        /// <returns>True if the given folder matches type. False otherwise</returns>
        public bool IsFolderOfThatType(ICoreObject coreObject, string type)
        {
            // Null objects and objects that are not FolderData are rejected before any attribute
            // is read.
            if (coreObject == null || !coreObject.IsTypeOf(typeof(FolderData)))
            {
                return false;
            }
            var attrib = coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
            // The test is containment, not equality: a subtype "ProgramBlocksFolder" matches the
            // full name ending in ProgramBlocksFolder, and any non-empty subtype that occurs
            // inside the given string also matches.
            return !(string.IsNullOrEmpty(attrib.Subtype)) && type.Contains(attrib.Subtype);
        }

        /// <summary>
        /// Gets the sub folder by type.
        /// </summary>
        /// <param name="rootObject">The root object.</param>
        /// <param name="folderType">Type of the folder.</param>
        /// <returns></returns>
        public ICoreObject GetSubFolderByType(ICoreObject rootObject, string folderType)
        {
            // Deleting and deleted folders are included in the search, and the using block
            // disposes the linked-object collection once the first match is taken.
            using (var folders = rootObject.GetLinkedObjects(ControllerTargetData.Folders, GetLinkedObjectsFlags.AllowDeletingObjects | GetLinkedObjectsFlags.AllowDeletedObjects))
            {
                // Unlike IsFolderOfThatType, this compares the subtype for exact equality and
                // returns null when no folder matches.
                return (from ICoreObject folderInfo in folders where folderInfo.GetCoreAttributes().Subtype.Equals(folderType) select folderInfo).FirstOrDefault();
            }
        }

        /// <summary>
        /// A null object throws ArgumentNullException.
        /// </summary>
        public BlockClass GetBlockType(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            // UDTs are answered before the block source attributes are read; every other object
            // must carry IGeneralBlockSourceData, whose BlockType is returned.
            if (coreObject.IsTypeOf(typeof(UserTypeData)))
            {
                return BlockClass.UDT;
            }

            IGeneralBlockSourceData block = (IGeneralBlockSourceData)coreObject.GetAttributeSet(typeof(IGeneralBlockSourceData));
            return block.BlockType;
        }


        /// <summary>
        /// Determine if a coreObject is local or online; inspect the other one.
        /// </summary>
        /// <param name="coreObject">CoreObject (local or online) that will be determinated.</param>
        /// <param name="coreObjectPair">CoreObject pair of the given one.</param>
        /// <returns>True if the given coreObject is online. False otherwise</returns>
        public bool FindOnlineOrOfflineObject(ICoreObject coreObject, out ICoreObject coreObjectPair)
        {
            // The object must offer an online service. The bool reports which side the given
            // object is on, and the out parameter receives the counterpart from the other side.
            ISplOnlineService onlineService = coreObject.GetCommonService<ISplOnlineService>();
            if (onlineService.IsOnlineObject(coreObject))
            {
                coreObjectPair = onlineService.FindOfflineObject(coreObject);
                return true;
            }
 
            coreObjectPair = onlineService.FindOnlineObject(coreObject);
            return false;
        }

        /// <summary>
        /// Checks if the given online object must be validation or compare. 
        /// </summary>
        /// <param name="onlineObject">CoreObject (only online) that will be validated.</param>
        /// <returns>True if the OnlineObject will be validated. False otherwise</returns>
        public bool IsOnlineObjectValid(ICoreObject onlineObject)
        {
            // An online object qualifies when it is neither deleted nor deleting and is either one
            // of the three listed online types or has a non-empty subtype.
            return !onlineObject.IsDeleted && !onlineObject.IsDeleting
                && (onlineObject.IsTypeOf(typeof(OnlineEAMTZTagTableData)) ||
                   onlineObject.IsTypeOf(typeof(OnlineDocumentHandleData)) ||
                   onlineObject.IsTypeOf(typeof(OnlineUnitData)) ||
                   !String.IsNullOrEmpty(onlineObject.GetCoreAttributes().Subtype))
                ;
        }

        /// <summary>
        /// Safe image resource reference.
        /// </summary>
        /// <param name="resourceAssembly">assembly</param>
        /// <param name="resourceNamespace">namespace</param>
        /// <param name="resourceId">resource id</param>
        /// <returns>image information or null if not available</returns>
        public ImageResource GetImageResourceSafe(string resourceAssembly, string resourceNamespace, string resourceId)
        {
            // Any null or empty part returns null without building the resource.
            if (string.IsNullOrEmpty(resourceAssembly) || string.IsNullOrEmpty(resourceNamespace) || string.IsNullOrEmpty(resourceId))
            {
                return null;
            }

            var imageRessource = new ImageResource(resourceAssembly, resourceNamespace, resourceId);

            // The resource is built first and returned only when it reports itself valid;
            // otherwise the caller gets null.
            return imageRessource.IsValid ? imageRessource : null;
        }

        /// <summary>
        /// Get cultures from project.
        /// </summary>
        /// <param name="target">control box object</param>
        /// <param name="usedCultures">true, if used cultures will be used, false - supported</param>
        /// <returns>collection of cultures</returns>
        public IEnumerable<CultureInfo> GetCultures(ICoreObject target, bool usedCultures)
        {
            // Delegates to Helper2; usedCultures picks used cultures when true and supported
            // cultures when false.
            return Helper2.GetCultures(target, usedCultures);
        }

        /// <summary>
        /// Calcuate results
        /// </summary>
        /// <param name="compareResult">results</param>
        /// <param name="equalityCriteria">criteria</param>
        /// <returns>result</returns>
        public CompareResults CalculateCompareResults(IECPLCompareResult compareResult, EqualityCriteria equalityCriteria)
        {
            // A null result throws. An unknown state, an unsupported compare or an empty result
            // set returns None before any criterion is evaluated, even when the criteria would
            // ignore every property.
            if (compareResult == null)
            {
                throw new ArgumentNullException("compareResult");
            }
            if (compareResult.IsUnknownState ||
                !compareResult.IsSupported ||
                compareResult.Results.Count == 0)
            {
                return CompareResults.None;
            }

            bool result;
            // Each flag has the form "criterion not requested || (every listed property is absent
            // or true)", since && binds tighter than ||; a property missing from Results counts as
            // equal, and only a stored false makes the flag false.
            bool bTimestamp = !equalityCriteria.HasFlag(EqualityCriteria.Timestamp) ||
                              (!compareResult.Results.TryGet(ComparedProperty.TimestampCode, out result) || result) &&
                              (!compareResult.Results.TryGet(ComparedProperty.TimestampInterface, out result) || result) &&
                              (!compareResult.Results.TryGet(ComparedProperty.TimestampCompile, out result) || result) &&
                              (!compareResult.Results.TryGet(ComparedProperty.TimestampStructure, out result) || result);

            // With General requested, all twelve listed properties must be absent or equal; one
            // stored false, for example on KnowHowProtection, makes bGeneral false.
            bool bGeneral = !equalityCriteria.HasFlag(EqualityCriteria.General) ||
                            (!compareResult.Results.TryGet(ComparedProperty.IECCheckResult, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.BlockType, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.ProgrammingLanguage, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.ProgrammingLanguageHLBlock, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.EventId, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.TagTableProperties, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.AnyTOIBehavior, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.IgnoreInconsistentInterface, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.KnowHowProtection, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.IsReadOnly, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.Attributes, out result) || result) &&
                            (!compareResult.Results.TryGet(ComparedProperty.LibraryType, out result) || result);

            bool bCultures = !equalityCriteria.HasFlag(EqualityCriteria.Cultures) ||
                             (!compareResult.Results.TryGet(ComparedProperty.Cultures, out result) || result);

            bool bAlarm=  !equalityCriteria.HasFlag(EqualityCriteria.Alarm) ||
             (!compareResult.Results.TryGet(ComparedProperty.AlarmUserData, out result) || result);
            
            bool bCode = !equalityCriteria.HasFlag(EqualityCriteria.Code) ||
                         (!compareResult.Results.TryGet(ComparedProperty.Code, out result) || result);

            // The ProgramCodeWithOutComments criterion reads the SimulationModel property, which
            // is the property ConvertFingerprintIdToComparedProperty assigns to that fingerprint.
            bool bCodeWithOutComments = !equalityCriteria.HasFlag(EqualityCriteria.ProgramCodeWithOutComments) ||
                         (!compareResult.Results.TryGet(ComparedProperty.SimulationModel, out result) || result);

            bool bComments = !equalityCriteria.HasFlag(EqualityCriteria.Comments) ||
                             (!compareResult.Results.TryGet(ComparedProperty.Comments, out result) || result);

            bool bEvent = !equalityCriteria.HasFlag(EqualityCriteria.Event) ||
                          (!compareResult.Results.TryGet(ComparedProperty.Event, out result) || result);

            // The Texts criterion is satisfied by the GraphExternalTexts property.
            bool bGraphExternalTexts = !equalityCriteria.HasFlag(EqualityCriteria.Texts) ||
                                       (!compareResult.Results.TryGet(ComparedProperty.GraphExternalTexts, out result) || result);

            bool bInterface = !equalityCriteria.HasFlag(EqualityCriteria.Interface) ||
                              (!compareResult.Results.TryGet(ComparedProperty.Interface, out result) || result);

            bool bRuntime = !equalityCriteria.HasFlag(EqualityCriteria.Runtime) ||
                            (!compareResult.Results.TryGet(ComparedProperty.Runtime, out result) || result);

            bool bSupervision = !equalityCriteria.HasFlag(EqualityCriteria.Supervision) ||
                                (!compareResult.Results.TryGet(ComparedProperty.Supervision, out result) || result);

            bool bTOStatus = !equalityCriteria.HasFlag(EqualityCriteria.TO) ||
                             (!compareResult.Results.TryGet(ComparedProperty.StatusTO, out result) || result);

            bool bSafety = !equalityCriteria.HasFlag(EqualityCriteria.Safety) ||
                           (!compareResult.Results.TryGet(ComparedProperty.SafetyChecksum, out result) || result);

            bool bTags = !equalityCriteria.HasFlag(EqualityCriteria.Tags) ||
                         (!compareResult.Results.TryGet(ComparedProperty.TableTags, out result) || result);

            bool bConstants = !equalityCriteria.HasFlag(EqualityCriteria.Constants) ||
                              (!compareResult.Results.TryGet(ComparedProperty.TableConstants, out result) || result);

            bool bUnitCodeElementProperties = !equalityCriteria.HasFlag(EqualityCriteria.UnitCodeElementProperties) ||
                                              (!compareResult.Results.TryGet(ComparedProperty.UnitCodeElementProperties, out result) || result);

            bool bUnitInterface = !equalityCriteria.HasFlag(EqualityCriteria.UnitInterface) ||
                                  (!compareResult.Results.TryGet(ComparedProperty.UnitInterface, out result) || result);

            // The TextualInterfaceEditor criterion reads the TextualEditorInterfaceContent
            // property.
            bool bTiaPortalInterface = !equalityCriteria.HasFlag(EqualityCriteria.TextualInterfaceEditor) ||
                                       (!compareResult.Results.TryGet(ComparedProperty.TextualEditorInterfaceContent, out result) || result);

            // All flags must hold for Equal. For example, with criteria Code|Comments and Results
            // holding Code=true and Comments=false, bCode is true and bComments false, so the
            // result is Unequal; dropping Comments from the criteria makes it Equal.
            if (bTimestamp && bEvent && bGeneral && bCultures && bAlarm && bCode && bCodeWithOutComments && bComments && bInterface && bRuntime && bSupervision && bTOStatus
                && bSafety && bTags && bConstants && bUnitCodeElementProperties && bUnitInterface && bTiaPortalInterface && bGraphExternalTexts)
            {
                return (CompareResults.Equal);
            }
            //Something unequal found
            return (CompareResults.Unequal);
        }

        /// <summary>
        /// Convert criterias in enum values from string values
        /// </summary>
        /// <param name="criteria">enum strings</param>
        /// <returns>equality criterias</returns>
        public EqualityCriteria ConvertToEqualityCriteria(IEnumerable<string> criteria)
        {
            // A null list means no filtering and returns All.
            if (criteria == null)
            {
                return EqualityCriteria.All;
            }

            // The result starts from None, so an empty list yields just None|Unfiltered.
            var tmpCriteria = EqualityCriteria.None;

            foreach (string c in criteria)
            {
                EqualityCriteria result;
                // Parsing ignores case, so "code" and "Code" give the same flag; any name that
                // does not parse throws BlockLogicException instead of being skipped.
                if (Enum.TryParse(c, true, out result))
                {
                    tmpCriteria |= result;
                }
                else
                {
                    throw new BlockLogicException("'" + c + "' compare criteria couldn't be converted to EqualityCriteria enum.");
                }
            }

            // Unfiltered is added to every non-null result; ["code", "Comments"] gives
            // Code|Comments|Unfiltered.
            return tmpCriteria | EqualityCriteria.Unfiltered;
        }

        public ComparedProperty ConvertFingerprintIdToComparedProperty(FingerprintId fingerprintId)
        {
            // Tests run in order and the first match wins; the result is the key that
            // CalculateCompareResults reads for the matching criterion.
            if (fingerprintId == FingerprintId.Code)
            {
                return ComparedProperty.Code;
            }
            if (fingerprintId == FingerprintId.ProgramCodeWithOutComments)
            {
                return ComparedProperty.SimulationModel;
            }
            if (fingerprintId == FingerprintId.Interface)
            {
                return ComparedProperty.Interface;
            }
            if (fingerprintId == TextualEditorInterfaceContentFingerprintId)
            {
                return ComparedProperty.TextualEditorInterfaceContent;
            }
            if (fingerprintId == FingerprintId.Comments)
            {
                return ComparedProperty.Comments;
            }
            // The General fingerprint maps to the Attributes property, one of the twelve
            // properties checked under the General criterion.
            if (fingerprintId == FingerprintId.General)
            {
                return ComparedProperty.Attributes;
            }
            if (fingerprintId == AlarmUserDataFingerprintId)
            {
                return ComparedProperty.AlarmUserData;
            }
            if (fingerprintId == AlarmVersionFingerprintId)
            {
                return ComparedProperty.AlarmVersionInfo;
            }
            if (fingerprintId == EventFingerprintId)
            {
                return ComparedProperty.Event;
            }
            if (fingerprintId == GraphExternalTextsFingerprintId)
            {
                return ComparedProperty.GraphExternalTexts;
            }
            if (fingerprintId == LibraryTypeFingerprintId)
            {
                return ComparedProperty.LibraryType;
            }
            if (RuntimeFingerprintIds.Contains(fingerprintId))
            {
                return ComparedProperty.Runtime;
            }
            if (fingerprintId == SupervisionFingerprintId)
            {
                return ComparedProperty.Supervision;
            }
            // Valid, invalid and complete tag table content all map to the same TableTags
            // property, so any of them decides the Tags criterion.
            if (fingerprintId == TagTableValidContentFingerprintId ||
                fingerprintId == TagTableInvalidContentFingerprintId ||
                fingerprintId == TagTableCompleteContentFingerprintId)
            {
                return ComparedProperty.TableTags;
            }
            // The three constants variants likewise share TableConstants.
            if (fingerprintId == TagTableValidConstantsFingerprintId ||
                fingerprintId == TagTableInvalidConstantsFingerprintId ||
                fingerprintId == TagTableCompleteConstantsFingerprintId)
            {
                return ComparedProperty.TableConstants;
            }
            if (fingerprintId == TOFingerprintId)
            {
                return ComparedProperty.StatusTO;
            }
            if (fingerprintId == UnitCodeElementFingerprintId)
            {
                return ComparedProperty.UnitCodeElementProperties;
            }
            if (fingerprintId == UnitInterfaceFingerprintId)
            {
                return ComparedProperty.UnitInterface;
            }
            // Ignored fingerprints map to None instead of throwing, so callers can skip them.
            if (IgnoreFingerprintIds != null && IgnoreFingerprintIds.Contains(fingerprintId))
            {
                return ComparedProperty.None; // Ignore Fingerprint
            }
            // Any id that is neither mapped nor ignored throws BlockLogicException with the id in
            // the message.
            throw new BlockLogicException(string.Format("'{0}' could not convert to ComparedProperty.", fingerprintId));
        }
        /// <summary>
        /// Safety checksum
        /// </summary>
        /// <param name="block"></param>
        /// <param name="blockChecksum"></param>
        /// <returns></returns>
        public bool GetSafetyBlockChecksum(IBlock block, out int blockChecksum)
        {
            // Delegates to Helper2; the bool and blockChecksum come from there unchanged.
            return Helper2.GetSafetyBlockChecksum(block, out blockChecksum);
        }

        /// <summary>
        /// Retrieve OBEvents infos and evaluation details
        /// </summary>
        /// <param name="block">code block</param>
        /// <returns>Tuple containing all OBevents present in the block and the OB source info and evaluation</returns>
        public Tuple<ICoreObjectCollection, OBEventInfo> GetOBEventsInfo(ICodeBlock block)
        {
            // The OB event info is read for every block, not only OBs.
            ICoreObject blockCoreObject = block.CoreObject;
            var obInfo = OBEventInfo.GetOBEventInfo(blockCoreObject);
            // Event children are looked up only for an OB whose event info has an invalid relation
            // id; in every other case Item1 of the tuple is null, so callers must check it.
            if (block.Blocktype != BlockClass.OB || obInfo.RelationId != RelationId.InvalidId)
            {
                return new Tuple<ICoreObjectCollection, OBEventInfo>(null, obInfo);
            }

            // Retrieve Child events from linked controller event OB
            var obEvents = blockCoreObject.GetLinkedObjects(CoreObject.Children, blockCoreObject.Context.Meta.GetObjectType(ControllerEventData.TypeId), GetLinkedObjectsFlags.AllowDeletingObjects);
            return new Tuple<ICoreObjectCollection, OBEventInfo>(obEvents, obInfo);
        }

        public bool IsOnlineReadProtected(ICoreObject coreObject)
        {
            // Offline objects and objects not on a Plus PLC are never reported as read protected.
            if (!coreObject.IsOnlineObject() || !IecplUtilitiesFacade.Instance.IsPlusPLC(coreObject))
            {
                return false;
            }
            var onlineDataBlock = IecplUtilities.GetIECPLObject(coreObject) as IOnlineDataBlock;
            // An online data block that reports itself as application-created is not read
            // protected.
            if (onlineDataBlock != null && onlineDataBlock.IsApplicationCreated())
            {
                return false;
            }
            // An object without a fingerprint container is not read protected.
            var service = coreObject.GetService<IFingerprintContainer>();
            if (service == null)
            {
                return false;
            }
            // Protection is inferred when no fingerprint is both enabled and valid; an empty
            // fingerprint collection therefore also yields true.
            return !service.Fingerprints.Any(a => a.IsEnabled && a.IsValid);
        }

        /// <summary>
        /// Retrieve all clients of service interface
        /// </summary>
        /// <typeparam name="T">service interface</typeparam>
        /// <param name="coreObject">a core object to get services from</param>
        /// <returns>list of all services of the given type.</returns>
        public IList<T> RetrieveClientDlcs<T>(ICoreObject coreObject)
        {
            // The working context comes from the project's environment root object, and the filter
            // selects Dlcs registered for T's full type name.
            IList<T> services = new List<T>();
            var workingContextProvider = (IWorkingContextProvider)coreObject.Context.Persistence.ProjectContext.EnvironmentRootObject.GetCoreService(typeof(IWorkingContextProvider));
            var workingContext = workingContextProvider.WorkingContext;
            var interfaceFilter = new DlcLoadFilter
            {
                InterfaceIds = new List<string>(1) { typeof(T).FullName }
            };
            IEnumerable<IDlcMetaInfo> folderHandlerDlcs = workingContext.DlcManager.FindDlcMetaInfos(interfaceFilter);
            foreach (var dlcMetaInfo in folderHandlerDlcs)
            {
                // Each matching Dlc is loaded with false as the second argument; null loads are
                // skipped, and the cast through object throws InvalidCastException if a loaded
                // service does not implement T. If nothing matches, the list is empty.
                var service = workingContext.DlcManager.Load(dlcMetaInfo.ServiceId, false);
                if (service != null)
                {
                    services.Add((T)(object)service);
                }
            }
            return services;
        }

        /// <summary>
        /// Check if a folder can be created
        /// </summary>
        /// <param name="folderParent">The folt that wants to create a folder</param>
        /// <param name="folderSubTypeIdentifier">Folder subtype identifier</param>
        /// <returns></returns>
        public bool CanCreateFolder(ICoreObject folderParent, string folderSubTypeIdentifier)
        {
            // object must not be deleted (status)
            if (folderParent.IsDeleted)
            {
                // A deleted parent cannot receive a folder; only IsDeleted is tested here.
                return false;
            }
            //  Check all implementations
            var folderHandlerDlcs = RetrieveClientDlcs<IFolderUtilities>(folderParent);
            for (int i = 0; i < folderHandlerDlcs.Count; i++)
            {
                var service = folderHandlerDlcs[i];
                var canCreateFolder = service.CanCreateFolder(folderParent, folderSubTypeIdentifier);
                // Each Dlc may veto with an explicit false, and the first veto ends the check;
                // null means no opinion, and true does not override the folder service below.
                if (canCreateFolder.HasValue && !canCreateFolder.Value)
                {
                    return false;
                }
            }
            // With no veto, the platform folder service, loaded by its Dlc id, makes the final
            // decision for this subtype.
            var folderService = folderParent.GetWorkingContext().DlcManager.LoadByDlcId<IFolderService>(Utilities.DlcIds.Platform.DomainServices.FolderService);
            return folderService.CanCreateFolderByTypeName(folderParent, folderSubTypeIdentifier);
        }

        /// <summary>
        /// Create new folder
        /// </summary>
        /// <param name="folderParent"></param>
        /// <param name="folderName"></param>
        /// <param name="folderSubTypeIdentifier"></param>
        /// <returns></returns>
        public ICoreObject CreateFolder(ICoreObject folderParent, string folderName, string folderSubTypeIdentifier)
        {
            // CreateFolder repeats the full CanCreateFolder check, so a vetoed or deleted parent
            // yields null rather than an exception.
            if (!CanCreateFolder(folderParent, folderSubTypeIdentifier))
            {
                return null;
            }
            var folderService = folderParent.GetWorkingContext().DlcManager.LoadByDlcId<IFolderService>(Utilities.DlcIds.Platform.DomainServices.FolderService);
            // The folder is created by type name first and then named, so it exists briefly under
            // the service's default name.
            var folder = folderService.CreateFolderByTypeName(folderParent, folderSubTypeIdentifier);
            folder.SetName(folderName);
            return folder;
        }

        public ICoreObject GetMasterCopyFromWrapper(ICoreObject coreObject)
        {
            // A MasterCopyWrapper is replaced by the master copy it wraps; any other object is
            // returned unchanged.
            var wrapper = coreObject as MasterCopyWrapper;
            if (wrapper != null)
            {
                return wrapper.MasterCopy;
            }

            return coreObject;
        }

        public IBrowsable GetMasterCopyFromWrapper(IBrowsable browsable)
        {
            // Same unwrapping for browsables; if the wrapped master copy is not IBrowsable, the as
            // cast returns null.
            var wrapper = browsable as MasterCopyWrapper;
            if (wrapper == null)
            {
                return browsable;
            }

            return wrapper.MasterCopy as IBrowsable;
        }

        /// <summary>
        /// Compare two project versions.
        /// </summary>
        /// <param name="left">CoreObject Left side.</param>
        /// <param name="right">CoreObject Right side.</param>
        /// <returns></returns>
        public bool CompareProjectVersions(ICoreObject left, ICoreObject right)
        {
            // Both objects must expose a ProjectVersion property value to read.
            Version leftProjectVersion = left.GetPropertyValue<Version>("ProjectVersion");
            Version rightProjectVersion = right.GetPropertyValue<Version>("ProjectVersion");
            return leftProjectVersion.Major == rightProjectVersion.Major
                    && leftProjectVersion.Minor == rightProjectVersion.Minor
                    && leftProjectVersion.Build == rightProjectVersion.Build;
        }

        public bool SupportsOnlineTags(IBrowsable element)
        {
            // Elements that are not core objects and targets without target info both yield false
            // through the ?. and ?? chain.
            var coreObject = element as ICoreObject;
            var targetInfoContainer = coreObject != null ? IecplUtilities.GetTargetInfo(coreObject) : null;
            return targetInfoContainer?.GetFeatureSet<IExternalFeatureSet>().IsOnlineTagTableSupported ?? false;
        }

        public bool CompareTimeStampsWithOnlinePrecision(DateTime d1, DateTime d2, ICoreObject coreObject)
        {
            // A null object is treated as a Plus PLC when choosing the timestamp precision for the
            // comparison.
            bool isPLUS = coreObject == null || IecplUtilitiesFacade.Instance.IsPlusPLC(coreObject);
            return InternalUtilities.CompareTimeStampsWithOnlinePrecision(d1, d2, isPLUS);
        }
        #endregion "Private helpers"
    }
}
