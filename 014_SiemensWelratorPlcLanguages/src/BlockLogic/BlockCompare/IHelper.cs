using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.WAPlugins.CustomEditor.DataModel.Wrapper;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic.Unit;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// An interface that wraps up various static functions that are related to the compare functionality.
    /// </summary>
    /// 
    /// <remarks>
    /// This interface can be less verbose when the consuming code is allowed to reference the
    /// necessary Automation Manager assemblies. However, the goal here is to minimize the amount of assemblies
    /// that the IEC assembly depends on.
    /// </remarks>
    public interface IHelper
    {
        // Type checking

        bool IsLibraryData(ICoreObject coreObject);
        bool IsControllerTargetData(ICoreObject coreObject);
        bool IsS7ControllerTarget(ICoreObject coreObject);
        bool IsBlock(ICoreObject coreObject);
        bool IsCodeBlockData(ICoreObject coreObject);
        bool IsDataBlockData(ICoreObject coreObject);
        bool IsClassData(ICoreObject coreObject);
        bool IsMethodData(ICoreObject coreObject);
        bool IsOB(ICoreObject coreObject);
        bool IsUdt(ICoreObject coreObject);
        bool IsTechnologicalObject(ICoreObject coreObject);
        bool IsTagTable(ICoreObject coreObject);
        bool IsDefaultTagTable(ICoreObject coreObject);
        bool IsUnit(ICoreObject coreObject);
        bool IsDocument(ICoreObject coreObject);
        /// <summary>
        /// The comment on this line explains why a tag inside a tag table gives false.
        /// </summary>
        bool IsTag(ICoreObject coreObject); // Checks if the core object is a tag that is not part of a tag table, otherwise function return false 
        // because then a compare usage in terms of a quick compare isn't needed.
        bool IsMasterCopy(ICoreObject coreObject);
        bool IsLibraryTypeData(ICoreObject coreObject);
        bool IsLibraryTypeDocument(ICoreObject coreObject);
        bool IsLibraryVersionData(ICoreObject coreObject);

        bool IsLibraryTypeCodeBlock(ICoreObject coreObject);

        bool IsLibraryTypeUdt(ICoreObject coreObject);

        // Compare related Functions

        IBrowsable GetLeftRoot(ICommand command);
        IBrowsable GetRightRoot(ICommand command);
        /// <summary>
        /// There are two overloads: one takes a browsable, the other a command.
        /// </summary>
        bool HasDeletedStatus(IBrowsable browsable);
        bool HasDeletedStatus(ICommand command);
        bool HasUnsupportedStatus(IBrowsable rootObject);

        bool IsOnline(IBrowsable rootObject);

        ICoreObject GetDefaultVersionOfLibraryType(ICoreObject libraryTypeObject);
        Guid GetVersionGuidOfVersionObject(ICoreObject versionObject);
        Guid GetTypeGuidOfTypeObject(ICoreObject typeObject);
        Guid GetTypeGuidOfTypeObjectOfInstanceObject(ICoreObject instanceObject);
        bool IsLibraryElement(ICoreObject libraryElement);
        ICoreObject GetParentTypeOfVersionObject(ICoreObject versionCoreObject);


        // Compare-related UI-independent helper functions
        bool IsProgramBlocksFolder(ICoreObject coreObject);
        bool IsTagsFolder(ICoreObject coreObject);
        bool IsOnlineTagsFolder(ICoreObject coreObject);
        bool IsDataTypeFolder(ICoreObject coreObject);
        bool IsTechnoFolder(ICoreObject coreObject);
        bool IsInsideUnit(ICoreObject coreObject);
        bool IsProgramUnitsFolder(ICoreObject coreObject);
        bool SupportsUnit(ICoreObject element);

        bool IsFolderOfThatType(ICoreObject coreObject, string type);
        ICoreObject GetSubFolderByType(ICoreObject rootObject, string folderType);
        BlockClass GetBlockType(ICoreObject coreObject);

        /// <summary>
        /// Depending of the online status of the given @coreObject the counterpart will be searched:
        /// there are two options
        /// 1. coreObject is on the left side (offline) -> find online (target) coreObject -> OUT
        /// 2. coreObject is on the right side (online) -> find offline (project) coreObject -> OUT
        /// </summary>
        /// <param name="coreObject">The instance whose counterpart is searched.</param>
        /// <param name="coreObjectPair">The counterpart of the <see cref="coreObject" />, this is an OUT parameter >> IsNull = may be filled, IsNull = must be deleted</param>
        /// <returns>True iff a counterpart could be found, but the counterpart must not be returned (only for special cases, default is false), otherwise false.</returns>
        bool FindOnlineOrOfflineObject(ICoreObject coreObject, out ICoreObject coreObjectPair);

        /// <summary>
        /// Checks if an on when corresponding online core object is valid
        /// An online object is not valid if
        /// Target is Replicated and no connection was established to device
        /// </summary>
        /// <param name="onlineObject">The online object to check.</param>
        bool IsOnlineObjectValid(ICoreObject onlineObject);
        /// <summary>
        /// Resolved from an assembly, a namespace and an id.
        /// </summary>
        ImageResource GetImageResourceSafe(string resourceAssembly, string resourceNamespace, string resourceId);
        IEnumerable<CultureInfo> GetCultures(ICoreObject target, bool usedCultures);
        /// <summary>
        /// Reduces a detailed result to summary results, filtered by the criteria flags.
        /// </summary>
        CompareResults CalculateCompareResults(IECPLCompareResult compareResult, EqualityCriteria equalityCriteria);
        /// <summary>
        /// Turns option names into a combined EqualityCriteria flag value.
        /// </summary>
        EqualityCriteria ConvertToEqualityCriteria(IEnumerable<string> criteria);
        ComparedProperty ConvertFingerprintIdToComparedProperty(FingerprintId fingerprintId);
        /// <summary>
        /// The checksum is valid only when this returns true.
        /// </summary>
        bool GetSafetyBlockChecksum(IBlock block, out int blockChecksum);

        /// <summary>
        /// returns the event sorted oby priority of a given OB
        /// </summary>
        /// <param name="block"></param>
        /// <returns>Item1 = events in priority order, Item2 = Container element with extended parsing information (just to be used for comparison purposes)</returns>
        System.Tuple<ICoreObjectCollection, OBEventInfo> GetOBEventsInfo(ICodeBlock block);

        /// <summary>
        /// When true, the icon classes show the not-compared state instead of comparing values.
        /// </summary>
        bool IsOnlineReadProtected(ICoreObject coreObject);

        //gets parameter data that is not in server parameter data, but is actually used by the client (like PDnr)
        //in a common lists
        IList<T> RetrieveClientDlcs<T>(ICoreObject coreObject);

        bool CanCreateFolder(ICoreObject folderParent, string folderSubTypeIdentifier);

        ICoreObject CreateFolder(ICoreObject folderParent, string folderName, string folderSubTypeIdentifier);

        /// <summary>
        /// Returns the master copy of the provided core object if coreObject is a wrapper object.
        /// If it is not a wrapper object, the provided core object is directly returned. 
        /// </summary>
        ICoreObject GetMasterCopyFromWrapper(ICoreObject coreObject);


        /// <summary>
        /// Returns the master copy of the provided browsable if browsable is a wrapper object.
        /// If it is not a wrapper object, the provided browsable is directly returned. 
        /// </summary>
        IBrowsable GetMasterCopyFromWrapper(IBrowsable browsable);

        /// <summary>
        /// Compares the version of the two objects if the objects allow this operation.
        /// (Ignoring minor version numbers)
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        bool CompareProjectVersions(ICoreObject left, ICoreObject right);

        /// <summary>
        /// Returns true if the element passed in as an argument supports online tags.
        /// </summary>
        bool SupportsOnlineTags(IBrowsable element);

        /// <summary>
        /// Returns true if d1 and d2 are equal with the precision of an online timestamp
        /// </summary>
        bool CompareTimeStampsWithOnlinePrecision(System.DateTime d1, System.DateTime d2, ICoreObject coreObject);

        // FingerprintIds
        FingerprintId GraphExternalTextsFingerprintId { get; }
        FingerprintId UnitCodeElementFingerprintId { get; }
        FingerprintId TagTableValidConstantsFingerprintId { get; }
        FingerprintId TagTableValidContentFingerprintId { get; }
        FingerprintId TagTableCompleteContentFingerprintId { get; }
        FingerprintId TagTableCompleteConstantsFingerprintId { get; }
        FingerprintId TagTableInvalidConstantsFingerprintId { get; }
        FingerprintId TagTableInvalidContentFingerprintId { get; }
        FingerprintId TagAreaConfigurationFingerprintId { get; }
        FingerprintId SupervisionFingerprintId { get; }
    }
}
