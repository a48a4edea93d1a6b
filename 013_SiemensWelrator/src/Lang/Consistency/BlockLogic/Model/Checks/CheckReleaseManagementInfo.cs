/*
 * Checks and repairs the package-container assignments of controller targets and of the by-copy or
 * master-copy objects that hold them. Do first checks the target itself, when
 * NeedsTargetToBeChecked allows it, against the single container name that
 * GetSWPackageContainerNames derives from the current project version and the target's PLC scope.
 * It also requires the program-information objects under the target to carry no named container.
 * Only when the target passes is its environment checked, per target when a master copy groups
 * Basic and non-Basic controllers. Failures under repair lead to DoRepair, which strips the
 * product containers from the target and environment and adds the expected one.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Siemens.Automation.CommonServices.Library.Model;
    using Siemens.Automation.CommonServices.ReleaseManagement;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.HwConfiguration.IPI.Core.Model;
    using Siemens.Welrator.HwConfiguration.Model;
    using Siemens.Welrator.Lang.Model;
    using Siemens.Welrator.Lang.Model.Blocks;
    using CoreLibraryObject = Siemens.Welrator.Lang.Model.Blocks.CoreLibraryObject;
    using Siemens.Welrator.Lang.Model.Libraries;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Check for SW Package Container
    /// </summary>
    public class CheckReleaseManagementInfo : CheckAndRepairBase
    {
        /// <summary>
        /// Checks consistency of PackageContainer;
        /// Verifies that the Software Package information must be present in following scenarios.
        /// When Object contains -
        /// 1) Basic and Professional operations.
        /// 2) One logic operation and one data operation.
        /// Note that we are using PackageContainer assignments for our Check&amp;Repair and not ReleaseInformation.
        /// </summary>
        /// <param name="coreTarget">The presumable Target object</param>
        /// <returns>true if check passed</returns>
        public bool DoCheckAndRepairTarget(ICoreObject coreTarget)
        {
            // Runs the full check with repair switched on and no logger or consistency service, so
            // every null-conditional logging call below is skipped and problems are fixed without
            // being reported.
            return this.Do(coreTarget, true, null, null);
        }

        /// <summary>
        /// Checks consistency of release information;
        /// Verifies that the release information must be present in following scenarios.
        /// When Object contains -
        /// 1) Basic and Professional operations.
        /// 2) One logic operation and one data operation.
        /// Note that we are using PackageContainer assignments for our Check&amp;Repair and not ReleaseInformation.
        /// </summary>
        /// <param name="coreObject">The object to check for releaseinformation</param>
        /// <param name="repair">Set to true to repair</param>
        /// <param name="logger">Logger instance</param>
        /// <param name="service">CheckConsistencyService</param>
        /// <returns>true if check passed</returns>
        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
        {
            bool checkResult = true;

            // Objects for which IsTRef holds are not checked and count as passing.
            if (coreObject.IsTRef)
            {
                return true;
            }

            // The scope read from this target is reused below, so an environment whose grouped
            // targets all share one scope is compared against this target's expected container
            // name.
            PlcScope plcScope = GetPlcScope(coreObject);

            // Check for the needs of the object.
            if (NeedsTargetToBeChecked(coreObject))
            {
                IList<string> validSoftwarePackageContainers = GetSWPackageContainerNames(plcScope);
                // Both checks run even when the first fails, because &= does not short-circuit;
                // the program-information check fails even in repair mode since it never repairs
                // anything itself.
                checkResult &= DoCheckPackageContainerOnVersionControlledObject(coreObject, validSoftwarePackageContainers, repair, logger);
                checkResult &= this.DoCheckPackageContainerOnProgramInformationObject(coreObject, logger);
            }

            // A failure on the target itself skips the environment check; the target is repaired
            // first when repair was requested.
            if (!checkResult)
            {
                // In repair mode the version-controlled check fixes problems inline and keeps its
                // result true, so this branch is then entered only through the program-information
                // check; the method still returns false here even though DoRepair has run.
                if (repair)
                {
                    DoRepair(coreObject, logger);
                }

                return false;
            }

            // Only a code-block or user-type by-copy version object, or a library master copy, as
            // environment gets an environment check; any other environment is left untouched.
            ICoreObject environment = coreObject.GetEnvironment();
            if (environment.IsTypeOf(CodeBlockDataByCopyVersionObject.FullName) ||
                environment.IsTypeOf(UserTypeDataByCopyVersionObject.FullName) ||
                environment.IsTypeOf(LibraryMasterCopyData.FullName))
            {
                if (NeedsEnvironmentToBeChecked(environment))
                {
                    IList<ICoreObject> targetList = GetTargetListUnderneathMasterCopy(coreObject);
                    // Example: a master copy grouping one Basic and one non-Basic controller
                    // cannot be judged by one common name, so each target's own expected name is
                    // checked against the master copy.
                    if (HasDifferentTargetScope(targetList))
                    {
                        checkResult &= DoCheckPackageContainerOnMasterCopyOfGroupWithBasicAndProfPlc(environment, targetList, repair, logger);
                    }
                    else
                    {
                        // Here the grouped targets share a scope, or there are fewer than two, so
                        // the environment is checked against the name derived from this target's
                        // scope.
                        IList<string> validSoftwarePackageContainers = GetSWPackageContainerNames(plcScope);
                        checkResult &= DoCheckPackageContainerOnVersionControlledObject(environment, validSoftwarePackageContainers, repair, logger);
                    }
                }
            }

            // If there's an error and it shall be repaired, so we can do it!
            if (!checkResult && repair)
            {
                DoRepair(coreObject, logger);
            }

            return checkResult;
        }

        /// <summary>Determines whether the specified target list has different target scope.</summary>
        /// <param name="targetList">The target list.</param>
        /// <returns><c>true</c> if the specified target list has different target scope; otherwise, <c>false</c>.</returns>
        private static bool HasDifferentTargetScope(IList<ICoreObject> targetList)
        {
            // With zero or one target there is nothing to compare and the result is false;
            // otherwise each target is compared with the first. Only the Basic versus non-Basic
            // split counts: [Basic, None] gives true, while two different non-Basic scopes give
            // false.
            if (targetList.Count > 1)
            {
                bool isBasicPlc = GetPlcScope(targetList[0]) == PlcScope.Basic;
                foreach (ICoreObject targetObject in targetList)
                {
                    if ((GetPlcScope(targetObject) == PlcScope.Basic) != isBasicPlc)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static PlcScope GetPlcScope(ICoreObject controllerTarget)
        {
            // Null-conditional access makes a null object or missing target info yield
            // PlcScope.None instead of throwing.
            PlcScope? plcScope = controllerTarget?.GetTargetInfo()?.PlcScope;
            return plcScope ?? PlcScope.None;
        }

        /// <summary>Gets a controller target from device.</summary>
        /// <param name="device">The device.</param>
        /// <returns>Controller target object.</returns>
        private static ICoreObject GetTargetFromDevice(ICoreObject device)
        {
            // The linked collection may be null, which is checked below; only current versions of
            // the device items are searched, and the first controller target found is returned, so
            // a device with several controllers contributes one.
            using (ICoreObjectCollection coreObjectColns = device.TryGetLinkedObjects(HWObjectData.DeviceItems, GetLinkedObjectsFlags.CurrentVersionsOnly))
            {
                if (coreObjectColns != null)
                {
                    foreach (ICoreObject coreObjLinkedItem in coreObjectColns)
                    {
                        if ((coreObjLinkedItem != null) && coreObjLinkedItem.IsTypeOf(typeof(ControllerTargetData)))
                        {
                            return coreObjLinkedItem;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Flattens a folder tree depth-first: nested folders are descended recursively and only
        /// non-folder members are collected, in link order.
        /// </summary>
        private static IList<ICoreObject> GetAllAggregatedObjects(ICoreObject folderObject)
        {
            var folderlist = new List<ICoreObject>();
            using (ICoreObjectCollection elements = folderObject.GetLinkedObjects(FolderData.AggregatedElements))
            {
                foreach (ICoreObject member in elements)
                {
                    if (member.IsTypeOf(FolderData.FullName))
                    {
                        folderlist.AddRange(GetAllAggregatedObjects(member));
                    }
                    else
                    {
                        folderlist.Add(member);
                    }
                }
            }

            return folderlist;
        }

        /// <summary>Gets the target list underneath master copy.</summary>
        /// <param name="coreObject">The core object.</param>
        /// <returns>A list of controller targets underneath the master copy.</returns>
        private static IList<ICoreObject> GetTargetListUnderneathMasterCopy(ICoreObject coreObject)
        {
            ICoreObject masterCopyParent = null;
            IList<ICoreObject> targetList = new List<ICoreObject>();
            // The object itself is used when it is a master copy; otherwise its environment is
            // tried, and anything else yields an empty list.
            masterCopyParent = coreObject.IsTypeOf(LibraryMasterCopyData.FullName) ? coreObject : coreObject.GetEnvironment();
            if ((masterCopyParent != null) && masterCopyParent.IsTypeOf(LibraryMasterCopyData.FullName))
            {
                // Each visible part is either a folder, whose nested non-folder members are all
                // collected, or a device; parts of other types add nothing.
                foreach (ICoreObject parts in masterCopyParent.EnumerateLinkedObjects(CoreLibraryObject.VisibleParts, false))
                {
                    IList<ICoreObject> deviceList = new List<ICoreObject>();
                    if (parts.IsTypeOf(FolderData.FullName))
                    {
                        IList<ICoreObject> folderlist = GetAllAggregatedObjects(parts);
                        deviceList.AddRange(folderlist);
                    }
                    else if (parts.IsTypeOf(DeviceData.FullName))
                    {
                        deviceList.Add(parts);
                    }

                    foreach (ICoreObject device in deviceList)
                    {
                        // Folder contents may include non-device objects, which are filtered out
                        // here; each device adds at most its first controller target, and devices
                        // without one are skipped.
                        if (device.IsTypeOf(typeof(DeviceData)))
                        {
                            ICoreObject coreObj = GetTargetFromDevice(device);
                            if (coreObj != null)
                            {
                                targetList.Add(coreObj);
                            }
                        }
                    }
                }
            }

            return targetList;
        }

        private static bool NeedsEnvironmentToBeChecked(ICoreObject environmentObject)
        {
            // A by-copy version environment always needs its containers checked; a master copy
            // needs it only when its shared raw XML describes content of a type outside the
            // excluded list.
            if (environmentObject.IsTypeOf(ByCopyVersionObject.FullName))
            {
                return true;
            }

            if (environmentObject.IsTypeOf(LibraryMasterCopyData.FullName))
            {
                string rawXml = environmentObject.GetAttributeSet<ICoreLibMasterCopyAttributes>().SharedRawData;
                if (string.IsNullOrEmpty(rawXml))
                {
                    return false;
                }

                // Scans the XML forward and returns true at the first TypeDescriptor element whose
                // typeName is non-empty and starts with none of the excluded prefixes; if every
                // descriptor is excluded, or none exists, the result is false.
                XmlReader xr = XmlReader.Create(new System.IO.StringReader(rawXml));
                while (xr.Read())
                {
                    if (xr.NodeType == XmlNodeType.Element && xr.Name == "TypeDescriptor")
                    {
                        string typeName = xr.GetAttribute("typeName");
                        string[] excludedTypes = new string[]
                        {
                            "Siemens.TechTrace.Editor.Model",
                            "Siemens.Welrator.AlarmServices.ObjectFrame.AlarmData",
                            "Siemens.Automation.DomainModel.FolderData.OpcUaFolderData",
                            "Siemens.Automation.DomainModel.FolderData.OpcUaServerFolderData",
                            "Siemens.Welrator.OpcUa.Model.OpcUaServerConfigurationData.OpcUa.ServerConfiguration",
                        };
                        // Matching is by prefix, so a typeName that extends an excluded name with
                        // further segments is excluded as well.
                        if (!string.IsNullOrEmpty(typeName) && !excludedTypes.Any(type => typeName.StartsWith(type)))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reports whether a master copy's shared raw XML holds a TypeDescriptor whose typeName
        /// starts with the device or S7 controller-target type name; any object that is not a
        /// master copy, or has empty XML, gives false.
        /// </summary>
        private static bool IsTargetObjectInMasterCopy(ICoreObject environmentObject)
        {
            if (!environmentObject.IsTypeOf(LibraryMasterCopyData.FullName))
            {
                return false;
            }

            string rawXml = environmentObject.GetAttributeSet<ICoreLibMasterCopyAttributes>().SharedRawData;
            if (string.IsNullOrEmpty(rawXml))
            {
                return false;
            }

            XmlReader xr = XmlReader.Create(new System.IO.StringReader(rawXml));
            while (xr.Read())
            {
                if ((xr.NodeType == XmlNodeType.Element) && (xr.Name == "TypeDescriptor"))
                {
                    string typeName = xr.GetAttribute("typeName");
                    if (!string.IsNullOrEmpty(typeName) && (typeName.StartsWith(DeviceData.FullName) || typeName.StartsWith(S7ControllerTargetData.FullName)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>Determines whether target object need to be checked.</summary>
        /// <param name="targetObject">The target object.</param>
        /// <returns><c>true</c> If the object need to be checked.</returns>
        private static bool NeedsTargetToBeChecked(ICoreObject targetObject)
        {
            // if it is IecplDisabled, needn't check
            if (targetObject.IsIECPLDisabled())
            {
                return false;
            }

            ICoreObject environmentObject = targetObject.GetEnvironment();

            // A target whose environment is a master copy storing devices or controllers is always
            // checked, skipping the shell walk below.
            if (IsTargetObjectInMasterCopy(environmentObject))
            {
                return true;
            }

            ICoreObject currentTestObject = targetObject;
            // Walks from the target up through its parents until reaching the environment; any
            // object on that path, the target included, marked as a shell excludes the target from
            // the check.
            while (currentTestObject != environmentObject)
            {
                if (currentTestObject.GetCoreAttributes().IsShell)
                {
                    // is a module-in-module so create object needs not to have release information
                    return false;
                }

                currentTestObject = currentTestObject.GetParent();
            }

            return true;
        }

        /// <summary>
        /// Checks a master copy grouping targets of different scopes: each target's product
        /// containers are compared with the name expected for that target's scope, and a match
        /// counts only if the master copy also holds that same container.
        /// </summary>
        private static bool DoCheckPackageContainerOnMasterCopyOfGroupWithBasicAndProfPlc(ICoreObject coreObject, IList<ICoreObject> targetList, bool repair, MxCheckAndRepairLogger logger)
        {
            bool checkResult = true;
            string coreName = coreObject.GetName();
            IList<string> softwarePackageContainer = new List<string>();
            IPackageContainerSupport ownReleaseSupport = coreObject.GetService<IPackageContainerSupport>();
            foreach (ICoreObject currentTargetObject in targetList)
            {
                bool foundReleaseInfo = false;
                // The expected name list is rebuilt for each target, so every target is judged
                // against its own scope.
                softwarePackageContainer = GetSWPackageContainerNames(GetPlcScope(currentTargetObject));
                IPackageContainerService rmService;
                foreach (IPackageContainer pc in currentTargetObject.GetService<IPackageContainerSupport>())
                {
                    if (pc != null && !string.IsNullOrEmpty(pc.Name))
                    {
                        // Only containers matching the product name patterns, the suffix or either
                        // of the two prefixes, are considered; other containers on the target are
                        // ignored.
                        if (pc.Name.EndsWith("-IecplOnly") || pc.Name.StartsWith("Siemens.Welrator.Iecpl.S7") || pc.Name.StartsWith("Siemens.Welrator.Lang.S7"))
                        {
                            if (softwarePackageContainer.Any(vSWPC => pc.Name.StartsWith(vSWPC)) && ownReleaseSupport.Contains(pc))
                            {
                                foundReleaseInfo = true;
                            }
                            else if (repair)
                            {
                                // The unmatched container is removed from the master copy's own
                                // support, not from the target; the repair is logged as a success
                                // and the result stays true.
                                ownReleaseSupport.Remove(pc);
                                logger?.LogRepairSuccess_InvalidPackageContainer(pc.Name);
                            }
                            else
                            {
                                logger?.LogCheckError_InvalidPackageContainer(coreName, pc.Name);
                                checkResult = false;
                            }
                        }
                    }
                }

                rmService = coreObject.GetCommonService<IPackageContainerService>();
                // foundReleaseInfo is reset per target, so each target without a matching shared
                // container adds one error, or in repair mode one new container of the expected
                // name, to the master copy.
                if (!foundReleaseInfo)
                {
                    string package = softwarePackageContainer.FirstOrDefault();
                    if (repair)
                    {
                        IPackageContainer newPackageContainer = null;
                        // The container is fetched only when the service reports it exists at the
                        // fixed package version used throughout this class; otherwise
                        // newPackageContainer stays null.
                        if (rmService.PackageContainerExists(package, new PackageVersion("2.0.0.0.0")))
                        {
                            newPackageContainer = rmService.GetPackageContainer(package, new PackageVersion("2.0.0.0.0"));
                        }

                        ownReleaseSupport.Add(newPackageContainer);
                        logger?.LogRepairSuccess_MissingSTEP7SoftwarePackageContainer(coreName, package);
                    }
                    else
                    {
                        logger?.LogCheckError_MissingSTEP7SoftwarePackageContainer(coreName, package);
                        checkResult = false;
                    }
                }
            }

            return checkResult;
        }

        /// <summary>
        /// Checks consistency of PackageContainer at the default environment object.
        /// Verifies that the Software Package information must be present in following scenarios.
        /// When IECPLModule contains -
        /// 1) Basic and professional operations.
        /// 2) One logic operation and one data operation.
        /// Note that we are using PackageContainer assignments for our Check&amp;Repair and not ReleaseInformation.
        /// </summary>
        /// <param name="coreObject">The object to check for PackageContainer</param>
        /// <param name="validSoftwarePackageContainers">Package Container</param>
        /// <param name="repair">Set to true to repair</param>
        /// <param name="logger">Logger instance</param>
        /// <returns>true if check passed</returns>
        private static bool DoCheckPackageContainerOnVersionControlledObject(ICoreObject coreObject, IList<string> validSoftwarePackageContainers, bool repair, MxCheckAndRepairLogger logger)
        {
            // Example: with expected name N and containers [a name starting with N, another
            // pattern-matching name M, an unrelated name], the first sets foundReleaseInfo, M is
            // removed or reported, and the unrelated one is ignored.
            var ownReleaseSupport = coreObject.GetService<IPackageContainerSupport>();
            string coreName = coreObject.GetName();

            bool checkResult = true;
            bool foundReleaseInfo = false;
            IPackageContainerService rmService = coreObject.GetCommonService<IPackageContainerService>();
            foreach (IPackageContainer pc in ownReleaseSupport)
            {
                if (pc != null && !string.IsNullOrEmpty(pc.Name))
                {
                    if (pc.Name.EndsWith("-IecplOnly") || pc.Name.StartsWith("Siemens.Welrator.Iecpl.S7") || pc.Name.StartsWith("Siemens.Welrator.Lang.S7"))
                    {
                        // A container passes when its name starts with any expected name;
                        // GetSWPackageContainerNames always supplies exactly one.
                        if (validSoftwarePackageContainers.Any(vSWPC => pc.Name.StartsWith(vSWPC)))
                        {
                            foundReleaseInfo = true;
                        }
                        else
                        {
                            if (repair)
                            {
                                ownReleaseSupport.Remove(pc);
                                logger?.LogRepairSuccess_InvalidPackageContainer(pc.Name);
                            }
                            else
                            {
                                logger?.LogCheckError_InvalidPackageContainer(coreName, pc.Name);
                                checkResult = false;
                            }
                        }
                    }
                }
            }

            // When nothing matched, the first expected name is reported missing or, in repair
            // mode, added; repairs leave checkResult true, so only check-only runs fail at this
            // step.
            if (!foundReleaseInfo)
            {
                string package = validSoftwarePackageContainers.FirstOrDefault();
                if (repair)
                {
                    IPackageContainer newPackageContainer = null;
                    if (rmService.PackageContainerExists(package, new PackageVersion("2.0.0.0.0")))
                    {
                        newPackageContainer = rmService.GetPackageContainer(package, new PackageVersion("2.0.0.0.0"));
                    }

                    ownReleaseSupport.Add(newPackageContainer);
                    logger?.LogRepairSuccess_MissingSTEP7SoftwarePackageContainer(coreName, package);
                }
                else
                {
                    logger?.LogCheckError_MissingSTEP7SoftwarePackageContainer(coreName, package);
                    checkResult = false;
                }
            }

            return checkResult;
        }

        /// <summary>
        /// Program-information objects under the target may carry no named package container at
        /// all: each one found is logged as invalid and fails the check whatever the repair flag,
        /// since removal happens only in DoRepair.
        /// </summary>
        private bool DoCheckPackageContainerOnProgramInformationObject(ICoreObject coreObject, MxCheckAndRepairLogger logger)
        {
            var checkResult = true;
            var programInfoObjects = GetProgramInformationObjects(coreObject);
            foreach (var programInfoObject in programInfoObjects)
            {
                var implPkgContainer = programInfoObject.GetService<IPackageContainerSupport>();
                var objectName = programInfoObject.GetName();

                // Falls back to the object's type name so the log entry is never nameless; the id
                // is appended to tell apart objects with the same name.
                if (string.IsNullOrEmpty(objectName))
                {
                    objectName = programInfoObject.GetObjectType().Name;
                }

                foreach (IPackageContainer pc in implPkgContainer)
                {
                    if (pc != null && !string.IsNullOrEmpty(pc.Name))
                    {
                        logger?.LogCheckError_InvalidPackageContainer(
                            $"{objectName} [{programInfoObject.Id}] ",
                            pc.Name);

                        checkResult = false;
                    }
                }
            }

            return checkResult;
        }

        private static IEnumerable<ICoreObject> GetProgramInformationObjects(ICoreObject targetObject)
        {
            using (var folders = targetObject.GetLinkedObjects(ControllerTargetData.Folders))
            {
                foreach (var folder in folders)
                {
                    // Only the first folder whose subtype equals ProgramBlocksFolder, ignoring
                    // case, is searched, because the method returns from inside the loop.
                    if (folder.GetCoreAttributes().Subtype.Equals("ProgramBlocksFolder", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var filterTypes = new IObjectTypeInfo[]
                        {
                            targetObject.Context.Meta.GetObjectType(ProgramInformationSourceData.TypeId),
                            targetObject.Context.Meta.GetObjectType(ProgramInformationResultData.TypeId),
                        };

                        // Only direct children of the two program-information types are taken, in
                        // their current versions; ToArray copies them before the using block
                        // disposes the collection, so the returned sequence stays usable.
                        using (var programInformationContainers = folder.GetLinkedObjects(FolderData.Children, filterTypes, GetLinkedObjectsFlags.CurrentVersionsOnly))
                        {
                            return programInformationContainers.ToArray();
                        }
                    }
                }
            }

            // A target without a program-blocks folder yields an empty sequence, so callers
            // iterate nothing.
            return Enumerable.Empty<ICoreObject>();
        }

        /// <summary>
        /// Checks if checks are feasible for the given object
        /// </summary>
        /// <param name="splObject">object to check</param>
        /// <returns>true if splObject can be checked</returns>
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            // Type objects and objects in a system library environment are never checked.
            if (splObject.TypeCategory == Category.SplType)
            {
                return false;
            }

            if (IsSystemLibraryEnvironment(splObject))
            {
                return false;
            }

            ICoreObject coreObject = splObject.CoreObj;
            // Applies to controller targets other than IPIControllerTargetData objects, and only
            // where IECPL is not disabled.
            return coreObject.IsTypeOf(ControllerTargetData.FullName) &&
                    !coreObject.IsTypeOf(IPIControllerTargetData.FullName) &&
                    !coreObject.IsIECPLDisabled();
        }

        /// <summary>Do the repair</summary>
        /// <param name="controllerTarget">The target object</param>
        /// <param name="logger">The logger object</param>
        /// <returns>true if repair was successful</returns>
        private static bool DoRepair(ICoreObject controllerTarget, MxCheckAndRepairLogger logger)
        {
            // Works only on controller targets and throws ArgumentException, naming the actual
            // type, for anything else.
            if (!controllerTarget.IsTypeOf(ControllerTargetData.FullName))
            {
                throw new ArgumentException("Wrong type " + controllerTarget.GetObjectType().FullName, "controllerTarget");
            }

            PlcScope plcScope = GetPlcScope(controllerTarget);

            // Check for the needs of the object.
            if (NeedsTargetToBeChecked(controllerTarget))
            {
                // Removing before adding means the expected container replaces whatever product
                // containers were there; a missing container definition makes the add throw
                // InvalidOperationException.
                RemoveAllS7SoftwarePackageFromObject(controllerTarget, logger);
                AddS7SoftwarePackageContainerToObject(controllerTarget, plcScope, logger);

                var programInfoObjects = GetProgramInformationObjects(controllerTarget);
                // Program-information objects are stripped of product containers and get none
                // added, matching what DoCheckPackageContainerOnProgramInformationObject demands.
                foreach (var programInfoObject in programInfoObjects)
                {
                    RemoveAllS7SoftwarePackageFromObject(programInfoObject, logger);
                }
            }

            ICoreObject environmentObject = controllerTarget.GetEnvironment();
            // The environment is reset the same way, using the scope of this target.
            if (environmentObject.IsTypeOf(CodeBlockDataByCopyVersionObject.FullName) ||
                environmentObject.IsTypeOf(UserTypeDataByCopyVersionObject.FullName) ||
                environmentObject.IsTypeOf(LibraryMasterCopyData.FullName))
            {
                RemoveAllS7SoftwarePackageFromObject(environmentObject, logger);
                AddS7SoftwarePackageContainerToObject(environmentObject, plcScope, logger);
            }

            // Every path that does not throw returns true.
            return true;
        }

        /// <summary>
        /// Add S7 SoftwarePackageContainer to the specified object.
        /// </summary>
        /// <param name="versionControlledObject">The version controlled object.</param>
        /// <param name="plcScope">The PLC scope.</param>
        /// <param name="logger">The logger.</param>
        private static void AddS7SoftwarePackageContainerToObject(ICoreObject versionControlledObject, PlcScope plcScope, MxCheckAndRepairLogger logger)
        {
            var pcSupport = versionControlledObject.GetService<IPackageContainerSupport>();
            var releaseService = versionControlledObject.GetCommonService<IReleaseManagementService>();
            var pcService = versionControlledObject.GetCommonService<IPackageContainerService>();

            // Without package-container support nothing can be assigned, so the method throws
            // InvalidOperationException.
            if (pcSupport == null)
            {
                throw new InvalidOperationException("Invalid operation: related object doesn't support package container");
            }

            // Example: for a Basic target, the single name derived from the current project
            // version and PlcScope.Basic is looked up at the fixed version; if no such definition
            // exists the method throws instead of adding anything.
            string package = GetSWPackageContainerNames(plcScope).FirstOrDefault();
            IPackageContainer iPackageContainer = null;
            if (pcService.PackageContainerExists(package, new PackageVersion("2.0.0.0.0")))
            {
                iPackageContainer = pcService.GetPackageContainer(package, new PackageVersion("2.0.0.0.0"));
            }

            if (iPackageContainer == null)
            {
                throw new InvalidOperationException("Missing package container definition for " + package);
            }

            pcSupport.Add(iPackageContainer);
            // After the assignment, the release-management service recomputes the object's product
            // versions.
            releaseService.UpdateProductVersions(new ICoreObject[] { versionControlledObject });

            string objectName = versionControlledObject.GetName();
            if (string.IsNullOrEmpty(objectName))
            {
                objectName = versionControlledObject.GetObjectType().Name;
            }

            logger?.LogRepairSuccess_MissingSTEP7SoftwarePackageContainer($"{objectName} [{versionControlledObject.Id}]", package);
        }

        /// <summary>Gets the PackageContainer names from the version control.</summary>
        /// <param name="plcScope">The PLC scope.</param>
        /// <returns>List of matching package container names for the given scope.</returns>
        private static IList<string> GetSWPackageContainerNames(PlcScope plcScope)
        {
            // The list always holds one name, computed from ProjectVersionConstants.Current and
            // the scope, so callers taking FirstOrDefault get exactly that name.
            var powerPackVersion = ProjectVersionConstants.Current;
            var result = new List<string>();
            result.Add(ReleaseManagementUtils.CalculatePackageContainer(powerPackVersion, plcScope));
            return result;
        }

        /// <summary>Removes all S7 software package from object.</summary>
        /// <param name="versionControlledObject">The version controlled object.</param>
        /// <param name="logger">The logger object.</param>
        /// <returns>true if the package was changed.</returns>
        private static bool RemoveAllS7SoftwarePackageFromObject(ICoreObject versionControlledObject, MxCheckAndRepairLogger logger)
        {
            var implReleaseInfo = versionControlledObject.GetService<IPackageContainerSupport>();
            if (implReleaseInfo == null)
            {
                throw new InvalidOperationException(string.Empty);
            }

            bool hasChanged = false;
            // Every container matching the product name patterns is removed; other containers, and
            // null or unnamed entries, are kept.
            foreach (IPackageContainer pc in implReleaseInfo)
            {
                if (pc != null && !string.IsNullOrEmpty(pc.Name))
                {
                    if (pc.Name.EndsWith("-IecplOnly") || pc.Name.StartsWith("Siemens.Welrator.Iecpl.S7") || pc.Name.StartsWith("Siemens.Welrator.Lang.S7"))
                    {
                        implReleaseInfo.Remove(pc);
                        hasChanged = true;
                    }
                }
            }

            // One log entry, with the object name or type name and the id, covers all removals
            // from this object; nothing is logged when nothing matched.
            if (hasChanged)
            {
                string objectName = versionControlledObject.GetName();
                if (string.IsNullOrEmpty(objectName))
                {
                    objectName = versionControlledObject.GetObjectType().Name;
                }

                logger?.LogRepairSuccess_InvalidPackageContainer(objectName + " [" + versionControlledObject.Id.ToString() + "]");
            }

            return hasChanged;
        }
    }
}
