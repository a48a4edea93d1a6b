namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Automation.CommonServices.Library;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.PlcLanguages.PLInternal;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

    /// <summary>
    /// Transformation of the old coding to the new coding
    /// </summary>
    internal static class PlcLibUtils
    {
        /// <summary>
        /// Gets a value indicating whether the specified scope is not offline
        /// </summary>
        /// <param name="scope">Scope, e.g. the project library type</param>
        /// <returns>Is true when the scope is not offline, otherwise false</returns>
        public static bool IsScopeNotOffline(ICoreObject scope)
        {
            return IecplUtilitiesFacade.Instance.IsScopeNotOffline(scope);
        }

        /// <summary>
        /// Checks if the library type object was already copied to the controller target.
        /// </summary>
        /// <param name="scope">Scope, e.g. the project library type</param>
        /// <param name="projectLibraryType">object representing a ProjectLibraryType</param>
        /// <returns>Returns the copied library type object of true; otherwise null.</returns>
        public static ICoreObject LibraryTypeAlreadyExists(ICoreObject scope, ICoreObject projectLibraryType)
        {
            if (projectLibraryType == null)
            {
                throw new ArgumentNullException("projectLibraryType");
            }

            if (scope == null)
            {
                throw new ArgumentNullException("scope");
            }

            // Use old algorithm
            if (IsScopeNotOffline(scope))
            {
                var typeId = projectLibraryType.GetObjectType().Id;
                if (typeId == IECPLInstructionData.TypeId || typeId == IECPLLibraryTypeData.TypeId)
                {
                    var targetScope = scope.GetTarget();
                    string queryString = "USING Siemens.Automation.ObjectFrame  USING Siemens.Welrator.Lang.Model.Blocks USING Siemens.Welrator.Lang.Model.Idents USING Siemens.Welrator.Lang.Model.Structures USING Siemens.Welrator.Lang.Model.OOP USING Siemens.Automation.DomainModel SELECT block.OBJECTS FROM OBJECTS (DERIVED(" + targetScope.GetObjectType().FullName;

                    if (typeId == IECPLInstructionData.TypeId)
                    {
                        // Instruction proxies are matched on the interface Version, while user, FB
                        // template and system types are matched on VersionId. Both are compared
                        // against the library type's VersionId.
                        queryString += ")) ta, ta->InverseTarget<IECPLInstructionProxyData> block WHERE block.IGenericInterfaceData.Version";
                    }
                    else
                    {
                        queryString += ")) ta, ta->InverseTarget<UserTypeData,FunctionBlockTemplateData,SystemDatatypeData> block WHERE block.ICoreTypeObjectAttributes.VersionId";
                    }

                    var coreTypeObjectAttributes = projectLibraryType.GetAttributeSet<ICoreTypeObjectAttributes>();
                    queryString += " = Guid({" + coreTypeObjectAttributes.VersionId.ToString() + "})";
                    return targetScope.RunQuery(queryString).FirstOrDefault();
                }
            }
            else
            {
                // When the scope is offline, the derived objects are walked instead, and the first
                // one whose containing program unit equals the scope wins.
                using (var linkedObjects = projectLibraryType.GetLinkedObjects(IECPLLibraryTargetData.DerivesTo, GetLinkedObjectsFlags.IgnoreAccessFlags))
                {
                    foreach (var coreObject in linkedObjects)
                    {
                        if (object.Equals(Automation.DomainServices.ProgUnit.UnitUtilities.GetContainingProgramUnit(coreObject), scope))
                        {
                            return coreObject;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Tries to get the corresponding version object (with the same guid) for the given version object in the project context.
        /// </summary>
        /// <param name="versionObject">Version object corresponding to the block we want to compile.</param>
        /// <param name="controllerTarget">The controller's CPU.</param>
        /// <param name="versionInTarget">Version object with the same guid in the controller target.</param>
        /// <returns>True when we found a corresponding version object in the target, false when not.</returns>
        public static bool TryGetCorrespondingVersionInTargetPersistence(IVersionObject versionObject, ICoreObject controllerTarget, out IVersionObject versionInTarget)
        {
            // Use the new interface to get the import information
            if (versionObject == null)
            {
                throw new ArgumentNullException("versionObject");
            }

            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            IWorkingContext workingContext = controllerTarget.GetWorkingContext();

            ILibraryBrowser libraryBrowser = (ILibraryBrowser)workingContext.DlcManager.Load("Siemens.Automation.CommonServices.Library.LibraryBrowserDlc");

            Guid guid = versionObject.Guid;
            bool result = libraryBrowser.TryGetVersionByGuid(guid, out versionInTarget);

            return result;
        }

        /// <summary>
        /// Checks if an entry in the import list and the given library block match and they can be patched.
        /// </summary>
        /// <param name="libraryBlock">object representing the given block in the libray</param>
        /// <param name="datablockType">block type of the instance block</param>
        /// <param name="number">block number of the instance block</param>
        /// <param name="targetContext">the local target context</param>
        /// <param name="controllerTarget">The controller's CPU.</param>
        /// <param name="libraryService">The library service instance.</param>
        /// <returns>True if one of the import list entries matches the given library block.</returns>
        public static bool MatchesImportInformation(
            ICoreObject libraryBlock,
            DatablockType datablockType,
            int number,
            string targetContext,
            ICoreObject controllerTarget,
            IPLCLibraryService libraryService)
        {
            IGeneralBlockSourceData blockSourceAttribute = libraryBlock.TryGetAttributeSet<IGeneralBlockSourceData>();
            // A missing source attribute counts as no match, just like a differing number.
            if (blockSourceAttribute == null || blockSourceAttribute.Number != number)
            {
                // If the found library block doesn't have the same block number return false.
                return false;
            }

            IObjectTypeInfo typeInfo = libraryBlock.GetObjectType();
            switch (datablockType)
            {
                case DatablockType.UDT:
                    if (!typeInfo.IsTypeOf(UserTypeData.FullName))
                    {
                        return false;
                    }

                    break;
                case DatablockType.FBT:
                    if (!typeInfo.IsTypeOf(Siemens.Welrator.Lang.Model.Blocks.FunctionBlockTemplateData.FullName))
                    {
                        return false;
                    }

                    break;
                case DatablockType.SDT:
                    if (!typeInfo.IsTypeOf(SystemDatatypeData.FullName))
                    {
                        return false;
                    }

                    break;
                case DatablockType.OB:
                case DatablockType.FB:
                    if (!typeInfo.IsTypeOf(Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.FullName))
                    {
                        return false;
                    }

                    if (datablockType == DatablockType.OB)
                    {
                        if (blockSourceAttribute.BlockType != Siemens.Welrator.Lang.Model.Idents.BlockType.OB)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (blockSourceAttribute.BlockType != Siemens.Welrator.Lang.Model.Idents.BlockType.FB)
                        {
                            return false;
                        }
                    }

                    // OB and FB blocks additionally require the same target group and a resolvable
                    // instruction part. Datatypes match on number and type alone.
                    if (blockSourceAttribute.TargetGroup != TargetContextUtilities.TargetContextToTargetGroup(targetContext))
                    {
                        return false;
                    }

                    // The proxy may be null, which counts as no match.
                    ICoreObject instructionProxy = libraryBlock.GetLinkedObject(IECPLInstructionData.VisiblePartInverse);
                    if (instructionProxy == null)
                    {
                        return false;
                    }

                    return GetPartFromIECPLInstructionForIDB(libraryService, instructionProxy, libraryBlock, controllerTarget) != null;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the part contained by the provided instruction.
        /// </summary>
        /// <param name="libraryService">The library service instance.</param>
        /// <param name="instruction">The IECPLInstruction in which we are looking for the part.</param>
        /// <param name="instructionPart">The part we are currently processing.</param>
        /// <param name="controllerTarget">The controller's CPU.</param>
        /// <returns>Returns the part or null if there is no part found.</returns>
        public static ICoreObject GetPartFromIECPLInstructionForIDB(
            IPLCLibraryService libraryService,
            ICoreObject instruction,
            ICoreObject instructionPart,
            ICoreObject controllerTarget)
        {
            if (libraryService == null)
            {
                throw new ArgumentNullException("libraryService");
            }

            if (instruction == null)
            {
                throw new ArgumentNullException("instruction");
            }

            if (instructionPart == null)
            {
                throw new ArgumentNullException("instructionPart");
            }

            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            IGeneralBlockSourceData blockSourceData = instructionPart.GetAttributeSet<IGeneralBlockSourceData>();

            ICoreObject targetCodeBlock = libraryService.GetPartFromIECPLInstruction(instruction, blockSourceData.OriginalPartName, controllerTarget);

            // If not found within the provided IECPLInstruction, it could mean we are looking for a multilingual block
            // or the block part was altered and has a different versionIds but still matches an known instruction
            if (targetCodeBlock == null)
            {
                // Only FBs get the fallback search by block number and type id; any other block
                // type yields null.
                if (blockSourceData.BlockType == Siemens.Welrator.Lang.Model.Idents.BlockType.FB)
                {
                    // Use the common service to find the plc library block
                    IPLCLibraryElement blockFromTarget = libraryService.FindPlcLibraryElement(blockSourceData.BlockType, blockSourceData.Number, controllerTarget);
                    if (blockFromTarget == null)
                    {
                        return null;
                    }

                    // Get the typeId of the block in the target plc library
                    ICoreTypeObjectAttributes coreTypeObjectAttributesOfBlockInTarget = blockFromTarget.CoreObject.GetAttributeSet<ICoreTypeObjectAttributes>();
                    Guid targetPlcLibraryElementTypeId = coreTypeObjectAttributesOfBlockInTarget.TypeObjectId;

                    // Get the version Guid of a correspondingly instruction from the import list
                    ICoreTypeObjectAttributes coreTypeObjectAttributesOfInstruction = instruction.GetAttributeSet<ICoreTypeObjectAttributes>();
                    Guid libblockVersionGuid = coreTypeObjectAttributesOfInstruction.VersionId;

                    // Find the project library's instruction depenendant on the instruction associated with the version object Guid
                    IPLCLibraryElement blockOfInstructionFromTarget = libraryService.FindPlcTypeByVersionGuid(libblockVersionGuid, controllerTarget);
                    if (blockOfInstructionFromTarget == null)
                    {
                        return null;
                    }

                    ICoreObject blockByTypeVersionId = null;
                    // A version guid unknown in the target yields null above.
                    using (var projectTypesIterator = blockOfInstructionFromTarget.CoreObject.GetLinkedObjects(CoreLibraryType.DependsOnInverse, GetLinkedObjectsFlags.IgnoreAccessFlags))
                    {
                        // Get the project library type containing in its Dependance-List the linked target library type.
                        foreach (ICoreObject projectTypeCoreObject in projectTypesIterator)
                        {
                            // The first project type whose TypeObjectId equals the target block's
                            // type id is taken.
                            if (projectTypeCoreObject.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId.Equals(targetPlcLibraryElementTypeId))
                            {
                                blockByTypeVersionId = projectTypeCoreObject;
                                break;
                            }
                        }
                    }

                    if (blockByTypeVersionId == null)
                    {
                        return null;
                    }

                    // Get the project library type object. It is needed for the project context to compile the block.
                    ICoreObject projectLibraryType = PLCLibraryUtilities.GetProjectLibraryType(controllerTarget.Context, blockByTypeVersionId);

                    targetCodeBlock = libraryService.GetPartFromIECPLInstruction(projectLibraryType, blockSourceData.OriginalPartName, controllerTarget);
                }
                else
                {
                    return null;
                }
            }

            return targetCodeBlock;
        }

        /// <summary>
        /// Checks, that the type provided by the parameter is one of a datatype.
        /// A datatype is one of UDT, FBT and SDT.
        /// </summary>
        /// <param name="type">object representing a block type</param>
        /// <returns>True if type is one of UDT, FBT or SDT</returns>
        public static bool IsDatatype(BlockClass type)
        {
            switch (type)
            {
                case BlockClass.Udt:
                case BlockClass.Sdt:
                case BlockClass.Fbt:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the callees,
        /// </summary>
        /// <param name="callPatcher">Call patcher</param>
        /// <param name="calledFc">out: List of all called functions</param>
        /// <param name="calledFb">out: List of all called function blocks</param>
        private static void GetCallees(ICallPatcher callPatcher, List<ushort> calledFc, List<ushort> calledFb)
        {
            IList<BlockInfo> calledBlocks = callPatcher.GetCalledBlocks();
            foreach (BlockInfo blockInfo in calledBlocks)
            {
                // Duplicates are dropped so each block number appears once per class. Blocks other
                // than FC and FB are ignored.
                if (blockInfo.BlockType == BlockClass.Fb)
                {
                    if (!calledFb.Contains(blockInfo.BlockNumber))
                    {
                        calledFb.Add(blockInfo.BlockNumber);
                    }
                }

                if (blockInfo.BlockType == BlockClass.Fc)
                {
                    if (!calledFc.Contains(blockInfo.BlockNumber))
                    {
                        calledFc.Add(blockInfo.BlockNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the next free block number, that can be used to temporarily patch away some number
        /// This preparation may be necessary, because we are transforming a block call (format "old language" into "new language").
        /// Thus the number usage may change quite a lot, and we don't want to have any conflict here
        /// </summary>
        /// <param name="calledFx">List of pair block number and block type to be patched</param>
        /// <param name="operandType">Block type of the next free number</param>
        /// <param name="callUpdateInfos">out: List of call update infos</param>
        /// <param name="postphonedCallUpdateInfos">out: postphoned call update infos (second iteration)</param>
        /// <param name="fromNum">List of block numbers, that changes its number right in a moment</param>
        /// <returns>Next free FC/FB number</returns>
        private static ushort RetrieveFreeNumber(List<ushort> calledFx, TypeClass operandType, List<CallUpdateInfo> callUpdateInfos, List<CallUpdateInfo> postphonedCallUpdateInfos, List<ushort> fromNum)
        {
            // Result is one above the highest number seen in any of the four lists, so it never
            // collides with a callee, a planned target or a pending source number. Example:
            // callees {3, 7}, planned new number 9, pending {4}, which gives 10.
            ushort firstUnused = 0;

            // Scan adjusted already patched numbers to find a possible free number (iteration 2)
            foreach (ushort numberInUse in calledFx)
            {
                // The >= test with a following increment keeps firstUnused strictly above every
                // number scanned so far. List order does not matter, because only the maximum
                // counts.
                if (numberInUse >= firstUnused)
                {
                    firstUnused = numberInUse;
                    // If a number is ushort.MaxValue, the increment wraps firstUnused to 0 without
                    // any error.
                    firstUnused++;
                }
            }

            // Scan both iterations of already planned block number adjustments for collisions with the next free FC/FB number
            foreach (CallUpdateInfo callUpdateInfo in callUpdateInfos)
            {
                // Only planned updates of the same FC/FB class matter; numbers of the other class
                // live in their own number space.
                if (callUpdateInfo.CalleeBlockType == operandType && callUpdateInfo.NewCalleeNumber >= firstUnused)
                {
                    firstUnused = callUpdateInfo.NewCalleeNumber;
                    firstUnused++;
                }
            }

            foreach (CallUpdateInfo postphonedCallUpdateInfo in postphonedCallUpdateInfos)
            {
                if (postphonedCallUpdateInfo.CalleeBlockType == operandType && postphonedCallUpdateInfo.NewCalleeNumber >= firstUnused)
                {
                    firstUnused = postphonedCallUpdateInfo.NewCalleeNumber;
                    firstUnused++;
                }
            }

            // Pending numbers are old callee numbers that are about to move. They are excluded
            // too, so a temporary number never lands on a slot still in use by an unpatched call.
            foreach (ushort numberInUse in fromNum)
            {
                if (numberInUse >= firstUnused)
                {
                    firstUnused = numberInUse;
                    firstUnused++;
                }
            }

            return firstUnused;
        }

        /// <summary>
        /// Patch call with callpatcher and push used blocks to avoid duplicate update block call update info entries.
        /// </summary>
        /// <param name="callPatcher">The call patcher.</param>
        /// <param name="callUpdateInfos">The call update infos.</param>
        /// <param name="postphonePossible">If true, we could first patch the call to a temporary location.</param>
        /// <param name="patchedBlocksFxFromNumHt">Dictionary in which we cache the patches to avoid duplicates.</param>
        /// <param name="libraryCodeBlock">The library code block.</param>
        /// <returns>List of the postphoned call update infos.</returns>
        internal static List<CallUpdateInfo> PatchCall(ICallPatcher callPatcher, List<CallUpdateInfo> callUpdateInfos, bool postphonePossible, IDictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>> patchedBlocksFxFromNumHt, ICoreObject libraryCodeBlock)
        {
            List<CallUpdateInfo> postphonedCallUpdateInfos = new List<CallUpdateInfo>();
            // An empty update list returns an empty postponed list and leaves the cache untouched.
            if (callUpdateInfos.Count > 0)
            {
                PEDictionary<TypeClass, List<ushort>> calledBlocksFwTable = new PEDictionary<TypeClass, List<ushort>>();

                // We need to initialize the local variable calledBlocksFwTable[TypeClass.FB] to avoid problems in the Siemens.Welrator.PlcLanguages.BlockLogic.BlockPatcher.PatchCall function.
                calledBlocksFwTable.Add(TypeClass.Fb, new List<ushort>());

                // We need to initialize the local variable calledBlocksFwTable[TypeClass.FC] to avoid problems in the Siemens.Welrator.PlcLanguages.BlockLogic.BlockPatcher.PatchCall function.
                calledBlocksFwTable.Add(TypeClass.Fc, new List<ushort>());
                // Argument order is FC list first, then FB list, matching GetCallees' parameters.
                GetCallees(callPatcher, calledBlocksFwTable[TypeClass.Fc], calledBlocksFwTable[TypeClass.Fb]);

                // If two calls are 'opened' at the same time, both different versions
                // And we have to change both versions, we have to handle on point: We have only two versions for
                // the called block. So one call may be changed, but one is not curretly patchable!
                foreach (CallUpdateInfo callUpdateInfo in callUpdateInfos)
                {
                    {
                        IDictionary<TypeClass, List<ushort>> patchedBlocksFx;
                        List<ushort> pendingFxNumbers;

                        // Check if we already patched this library type.
                        if (patchedBlocksFxFromNumHt.TryGetValue(libraryCodeBlock, out patchedBlocksFx))
                        {
                            // Check if the Type(FC/FB) of the call we want to patch was already patched.
                            if (patchedBlocksFx.TryGetValue(callUpdateInfo.CalleeBlockType, out pendingFxNumbers))
                            {
                                if (pendingFxNumbers.Contains(callUpdateInfo.OldCalleeNumber))
                                {
                                    /* We already changed this block
                                    * This avoids duplicate call update info entries
                                    */
                                    continue;
                                }

                                // The old number is recorded before any patch, so a later
                                // duplicate entry in callUpdateInfos is skipped by the continue
                                // above.
                                pendingFxNumbers.Add(callUpdateInfo.OldCalleeNumber);
                            }
                            else
                            {
                                pendingFxNumbers = new List<ushort> { callUpdateInfo.OldCalleeNumber };
                                patchedBlocksFx.Add(callUpdateInfo.CalleeBlockType, pendingFxNumbers);
                            }
                        }
                        else
                        {
                            patchedBlocksFx = new PEDictionary<TypeClass, List<ushort>>();
                            pendingFxNumbers = new List<ushort> { callUpdateInfo.OldCalleeNumber };
                            patchedBlocksFx.Add(callUpdateInfo.CalleeBlockType, pendingFxNumbers);
                            patchedBlocksFxFromNumHt.Add(libraryCodeBlock, patchedBlocksFx);
                        }

                        // The new number is already called in this binary, so patching straight to
                        // it would merge two distinct calls into one.
                        if (calledBlocksFwTable[callUpdateInfo.CalleeBlockType].Contains(callUpdateInfo.NewCalleeNumber))
                        {
                            if (postphonePossible)
                            {
                                // A call can only be parked on a temporary number if the old
                                // number is actually called in the binary.
                                if (!calledBlocksFwTable[callUpdateInfo.CalleeBlockType].Contains(callUpdateInfo.OldCalleeNumber))
                                {
                                    throw new BlockLogicException("Call to block type '" + callUpdateInfo.CalleeBlockType + " and number '" + callUpdateInfo.OldCalleeNumber + " not present in binrary. Patch not possible!");
                                }

                                // Retrieve free block number
                                ushort callUpdateTargetFree = RetrieveFreeNumber(calledBlocksFwTable[callUpdateInfo.CalleeBlockType], callUpdateInfo.CalleeBlockType, callUpdateInfos, postphonedCallUpdateInfos, pendingFxNumbers);

                                // Keep copy of desired destination for the d. p. patch
                                CallUpdateInfo postphonedCallUpdateInfo = new CallUpdateInfo(callUpdateInfo.CalleeBlockType, callUpdateTargetFree, callUpdateInfo.NewCalleeNumber);
                                postphonedCallUpdateInfos.Add(postphonedCallUpdateInfo);

                                // Patch away into a free FC/FB number
                                callPatcher.PatchCall(new CallUpdateInfo(callUpdateInfo.CalleeBlockType, callUpdateInfo.OldCalleeNumber, callUpdateTargetFree));
                                // The direct patch below must be skipped, because this call is
                                // already redirected to the temporary number.
                                continue;
                            }
                            else
                            {
                                // This should not happen, because there is no collision to a block and the number is free
                                if (calledBlocksFwTable[callUpdateInfo.CalleeBlockType].Contains(callUpdateInfo.OldCalleeNumber))
                                {
                                    throw new BlockLogicException("Call to block type '" + callUpdateInfo.CalleeBlockType + " and number '" + callUpdateInfo.NewCalleeNumber + " already present in binrary. Patch not possible!");
                                }
                            }
                        }

                        // Doing the call patching
                        callPatcher.PatchCall(callUpdateInfo);
                    }
                }
            }

            return postphonedCallUpdateInfos;
        }
    }

    /// <summary>
    /// Helper class for consistency checkers
    /// </summary>
    internal sealed class ProgramInformationDataFactory : DlcBase, IBusinessLogicObjectFactory, ICreateHook, ICoreHook, ICopyHook, IProgramInformationDataFactory
    {
        /// <summary>
        /// Hashtable that stores information about the availability of program information data on a controller target
        /// </summary>
        private readonly PEDictionary<ICoreObject, bool> m_ControllerTargetProgInfoAvailableHt = new PEDictionary<ICoreObject, bool>();

        /// <summary>
        /// Gets a value indicating whether [object is available].
        /// Hashtable that stores information about the availability of program information data on a controller target
        /// </summary>
        /// <param name="controllerTarget">The controller target instance.</param>
        /// <returns>
        /// True if the object is available, otherwise false.
        /// </returns>
        /// <exception cref="ArgumentNullException">When controllerTarget is null.</exception>
        public bool ProgramInformationDataIsAvailable(ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            // Scopes that are not offline never report program information and are not cached.
            if (PlcLibUtils.IsScopeNotOffline(controllerTarget))
            {
                return false;
            }

            bool programInformationObjectAvailable;
            if (m_ControllerTargetProgInfoAvailableHt.TryGetValue(controllerTarget, out programInformationObjectAvailable))
            {
                // Just gaining knowledge, if the data is already there!
                return programInformationObjectAvailable;
            }

            // Non-project contexts default to available, because only project contexts carry a
            // program information object.
            programInformationObjectAvailable = true;
            if (controllerTarget.Context.EnvironmentType == EnvironmentType.Project)
            {
                // Only project context will have program information object
                ICoreObject pIData = ProgramInformation.TryGetProgramInformationObject(controllerTarget);
                programInformationObjectAvailable = (pIData != null);
            }

            // The result is cached per target until a PLC exchange or delete removes it. A target
            // deleted from outside these events keeps its stale entry.
            m_ControllerTargetProgInfoAvailableHt.Add(controllerTarget, programInformationObjectAvailable);

            return programInformationObjectAvailable;
        }

        /// <summary>
        /// Propagates changes in the target context due to controllerLocalEvents/controllerOffline-Updates
        /// </summary>
        /// <param name="controllerTarget">The controller target instance.</param>
        private void DeletePLCFromStorage(ICoreObject controllerTarget)
        {
            // Propagate controller exchange
            m_ControllerTargetProgInfoAvailableHt.Remove(controllerTarget);
        }

        /// <summary>
        /// Implements PLCExchanged event
        /// </summary>
        /// <param name="controllerTarget">The controller target instance.</param>
        public void PLCExchangedEvent(ICoreObject controllerTarget)
        {
            DeletePLCFromStorage(controllerTarget);
        }

        /// <summary>
        /// Implements PLCDeleted event
        /// </summary>
        /// <param name="controllerTarget">The controller target instance.</param>
        public void PLCDeletedNotification(ICoreObject controllerTarget)
        {
            DeletePLCFromStorage(controllerTarget);
        }

        /// <summary>
        /// Implements CreateBusinessLogicObject
        /// </summary>
        /// <param name="coreObject">object representing the generic program information data</param>
        /// <param name="serviceCookie">user specific cookie value</param>
        /// <returns>Business logic object</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            // Type references and deleted objects get no business logic object.
            if (coreObject.IsTRef || coreObject.IsDeleted)
            {
                return null;
            }

            return new ProgramInformationDataBL(coreObject, serviceCookie, this, WorkingContext);
        }

        /// <summary>
        /// Implements OnCreate
        /// In case of creating program information object, we need to reinitialize the datatypes system in the central project
        /// </summary>
        /// <param name="createdObject">object representing the program information data</param>
        /// <param name="customInitializer">passed object, that might be used for custom initializing</param>
        void ICreateHook.OnCreate(ICoreObject createdObject, object customInitializer)
        {
            // Early termination, to allow 3rd party applications
            if (GlobalContext.CurrentContext == MultiContext.None)
            {
                return;
            }

            if (createdObject == null)
            {
                throw new ArgumentNullException("createdObject");
            }

            ReinitiliazeCommonDatatypes(createdObject);
        }

        /// <summary>
        /// Implements OnCopy
        /// In case of copying program information object, we need to reinitialize the datatypes system in the central project
        /// </summary>
        /// <param name="action">Enum stating if this is an object or assoc copy</param>
        /// <param name="sourceObject">object representing the generic offline source object</param>
        /// <param name="targetObject">object representing generic project source object</param>
        /// <param name="copyContext">Information about the actual copy context</param>
        void ICopyHook.OnCopy(Automation.ObjectFrame.Meta.Action action, ICoreObject sourceObject, ICoreObject targetObject, ICopyContext copyContext)
        {
            if (copyContext == null)
            {
                throw new ArgumentNullException("copyContext");
            }

            if (sourceObject == null)
            {
                throw new ArgumentNullException("sourceObject");
            }

            if (targetObject == null)
            {
                throw new ArgumentNullException("targetObject");
            }

            // Only copies in this scope are handled; a copy triggered by a wider operation returns
            // before the datatypes are reinitialized.
            if (copyContext.OperationScope != Scope.ThisScope)
            {
                return;
            }

            // Copies into a library master copy skip the target cleanup, but the datatypes are
            // still reinitialized below.
            if (!copyContext.TargetParent.IsTypeOf(Automation.DomainModel.LibraryMasterCopyData.FullName))
            {
                // To copy an PLC target, we set a cache flag, to make sure the target can work with our new library element,
                // and to normalize the AnnotatedBlock sections.
                // Only when there is an active profile, because this is the one which consumes the AnnotatedBlock sections.
                IInstructionProfileService ipService = targetObject.GetWorkingContext().LoadDlc<IInstructionProfileService>("Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileService");
                if (ipService.ActiveProfile != null)
                {
                    IPLCLibraryServicePrivate plcls = (IPLCLibraryServicePrivate)targetObject.GetWorkingContext().GetCommonService<IPLCLibraryServiceInternal>();
                    plcls.CleanupControllerTarget(targetObject.GetTarget());
                }
            }

            ReinitiliazeCommonDatatypes(targetObject);
        }

        /// <summary>
        /// Reinits the datatypes system in the central project.
        /// But only, if we have S7-1500 CPUs in the target system!
        /// This is done to retrieve the scaling data from the controller based on the Workbench settings.
        /// </summary>
        /// <param name="programInformationObject">The program information object.</param>
        private void ReinitiliazeCommonDatatypes(ICoreObject programInformationObject)
        {
            // Reinit datatypes system
            ITargetInfoContainer ti = IecplUtilities.GetTargetInfo(programInformationObject);
            // Only targets of the S7-1500 PLC scope trigger reinitialization; a missing target
            // info does nothing.
            if (ti != null && ti.PlcScope == PlcScope.S71500)
            {
                Automation.DomainServices.IScopeManagement scopeManagement = WorkingContext.GetCommonService<Automation.DomainServices.IElementaryDataTypeService>() as Automation.DomainServices.IScopeManagement;
                if (scopeManagement == null)
                {
                    throw new BlockLogicException("Couldn't load scope management instance!");
                }

                // A failed scope creation throws, so the create or copy hook that called this also
                // fails.
                bool result = scopeManagement.CreateScopeInProject("S71500");
                if (result == false)
                {
                    throw new BlockLogicException("Reinitialization of 1500 data types in project failed!");
                }
            }
        }
    }
}
