/*
 * Copies code blocks from a library into a controller's program and keeps their number, name,
 * links and dependencies consistent. The public CopyLibraryPartToProject first checks the version,
 * then passes a fresh patch table to the private overload. That overload validates its arguments
 * and either returns a copy already in the program or makes a new one. When IsScopeNotOffline is
 * false, DetermineNewNumber picks a number and CopyObjects makes the copy; otherwise
 * CreateCopyObject does. RenumberAndRenameCopiedPart then runs, followed by copying of referenced
 * types and callees, all sharing that patch table. FindAndCopyLibraryType looks up an element by
 * name or by class and number and copies it, and AdaptVersionOfDBParent swaps a block for the
 * version stored for the target.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.Basics.Diagnostics;
    using Siemens.Automation.Basics.Serialization;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CommonServices.Exceptions;
    using Siemens.Automation.CommonServices.Library;
    using Siemens.Automation.CommonServices.Messages;
    using Siemens.Automation.CommonServices.Persistence;
    using Siemens.Automation.DomainObject;
    using Siemens.Automation.DomainObject.ObjectLocking;
    using Siemens.Automation.DomainServices.FolderService;
    using BlockType = Siemens.Welrator.Lang.Model.Idents.BlockType;
    using Siemens.Automation.DomainServices.Util.BL;
    using Siemens.Automation.DomainServices.VersionSupportService;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using Siemens.Automation.ObjectFrame.DomainEvents;
    using Siemens.Automation.ObjectFrame.DomainEvents.Args;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.MetaInternal;
    using Siemens.Automation.Utilities;
    using Siemens.Welrator.Lang.Blocks.DOLExternal;
    using Siemens.Welrator.Lang.Blocks.DOLInternal;
    using Siemens.Welrator.Lang.Blocks.Services.Internal.Infrastructure;
    using Siemens.Welrator.Lang.Compiler.DOLInternal;
    using Siemens.Welrator.Lang.Make;
    using Siemens.Welrator.Lang.Make.DOLInternal;
    using Siemens.Welrator.Lang.Make.Tasks;
    using Siemens.Welrator.Lang.Make.Tasks.CheckConsistency;
    using Siemens.Welrator.Lang.Make.Tasks.ProgramDownload;
    using Siemens.Welrator.Lang.Model;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.Lang.Model.Compiler;
    using Siemens.Welrator.Lang.Model.Idents;
    using Siemens.Welrator.Lang.Model.Structures;
    using Siemens.Welrator.Lang.Model.UserStructures;
    using Siemens.Welrator.Lang.Model.Variables;
    using Siemens.Welrator.Lang.Platform.DOLExternal.Namespaces;
    using Siemens.Welrator.Lang.PLInterface;
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
    using Siemens.Welrator.Lang.PlcLibrary.DOLInternal.LibraryManagement;
    using Siemens.Welrator.Lang.PLInternal;
    using Siemens.Welrator.Lang.PLInternal.BlockInterface;
    using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
    using Siemens.Welrator.Lang.Symbols.Model;
    using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
    using Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem;
    using Siemens.Welrator.PlcLanguages.Infrastructure.Internal.CPUTypes;
    using Siemens.Welrator.PlcLanguages.PLInternal;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
    using Siemens.Welrator.Safety.Interfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryService, IPLCLibraryServiceInternal, IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
    {
        /// <summary>
        /// Writes the chosen number into the copy and renames the copy to the library part's
        /// display name when needed. Timestamp changes are locked out for the whole step, so these
        /// edits are not recorded as modifications. A negative newNumber skips the numbering part
        /// entirely, and a null libraryPart skips the renaming part.
        /// </summary>
        private static void RenumberAndRenameCopiedPart(ICoreObject retObj, ICoreObject libraryPart, int newNumber, bool customerRenumeration, BlockClass dosType)
        {
            IDisposable disposable = null;
            // Objects without an IECPL object have no timestamps, so no lockout is taken and
            // nothing is disposed at the end.
            IIECPLTimeStamps timeStamps = IecplUtilities.GetIECPLObject(retObj)?.TimeStamps;
            if (timeStamps != null)
            {
                disposable = timeStamps.LockoutChanges();
            }
            // -1 is DetermineNewNumber's "no change" result, and the private copy overload also
            // passes it when no numbering ran; the copy then keeps the number it came with.
            if (newNumber > -1)
            {
                string fqname;
                // PLC data types keep their number under a different property path and have no
                // AutoNumber property.
                if (BlockClass.PLCDATATYPE == dosType)
                {
                    fqname = "PlcLanguages.BlockLogic.PLCDatatype.Number";
                }
                else
                {
                    fqname = "PlcLanguages.BlockLogic.Block.IGeneralBlockSourceData.Number";
                }
                IPropertyContainer container = ((IServiceProvider)retObj).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                if (container != null)
                {
                    // Starts as true so the later check can only fail on it for block classes that
                    // actually carry an AutoNumber property.
                    bool autoRenumerationIsOn = true;
                    IPropertyAdapter autoNumberProperty = null;
                    if (BlockClass.PLCDATATYPE != dosType)
                    {
                        // For every block class other than PLC data types this property must
                        // exist; a missing adapter throws instead of silently skipping the
                        // renumbering.
                        autoNumberProperty = container["PlcLanguages.BlockLogic.Block.IGeneralBlockSourceData.AutoNumber"];
                        if (autoNumberProperty == null)
                        {
                            throw new BlockLogicException(
                                "Error getting PropertyAdapter '" +
                                "PlcLanguages.BlockLogic.Block.IGeneralBlockSourceData.AutoNumber' from CoreObject of Type '" +
                                retObj.GetType()?.ToString() + "'!");
                        }
                        autoRenumerationIsOn = (bool)autoNumberProperty.PropertyValue;
                    }
                    IPropertyAdapter pa = container[fqname];
                    if (pa == null)
                    {
                        throw new BlockLogicException(
                            "Error getting PropertyAdapter '" + fqname +
                            "' from CoreObject of Type '" +
                            retObj.GetType()?.ToString() + "'!");
                    }
                    // The number is set before the AutoNumber flag is touched.
                    pa.PropertyValue = newNumber;
                    // The flag is left alone when the number came from the preferred
                    // implementation number (customerRenumeration true). Example: an FC with
                    // customerRenumeration false and AutoNumber reading true gets its number set
                    // and the flag written back as true.
                    if (((BlockClass.PLCDATATYPE != dosType) && !customerRenumeration) && autoRenumerationIsOn)
                    {
                        autoNumberProperty.PropertyValue = autoRenumerationIsOn;
                    }
                }
            }
            if (libraryPart != null)
            {
                // Renaming happens only when neither the library part's name nor the copy's name
                // already equals the display name, ignoring case. For example, if the part is
                // named "Abc" and its display name is "ABC", nothing is renamed.
                string libPartDisplayName = PLCLibraryUtilities.GetLibraryPartDisplayName(libraryPart);
                if (!libraryPart.GetName().Equals(libPartDisplayName, StringComparison.OrdinalIgnoreCase) && !retObj.GetName().Equals(libPartDisplayName, StringComparison.OrdinalIgnoreCase))
                {
                    ICodeBlock iECPLObject = (ICodeBlock)IecplUtilities.GetIECPLObject(retObj);
                    // The factory returns a name that is unique for this block class, starting
                    // from the display name, so the final name can differ from the display name.
                    iECPLObject.GetService<INamespaceEntity>().SetEntityName(iECPLObject.PLC.Factory.GetUniqueName(libPartDisplayName, dosType, null));
                }
            }
            // Ends the timestamp lockout taken at the start.
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Returns the number to give the copied part, or -1 to keep its current number. Sources
        /// are tried in a fixed order: a conversion-time search that skips blocked numbers, the
        /// instruction profile's preferred number, keeping the current number if it is free and not
        /// reserved, reusing a number tied to the original part name, and finally a scan of the
        /// target's range. customerRenumeration is set only by the preferred-number source.
        /// </summary>
        private int DetermineNewNumber(ICoreObject libraryPart, ICoreObject controllerTarget, out bool customerRenumeration, BlockClass dosType, int currentNumber, ICoreObject blockParent)
        {
            int expectedNumber = -1;
            int maxBlockNumber = -1;
            IDictionary<int, Guid> existingNumbers = null;
            customerRenumeration = false;
            ISet<int> blockedNumbers;
            // Applies only while a project conversion is running and this target has a registered
            // set of blocked numbers. The first acceptable number is returned directly, skipping
            // every later source and leaving customerRenumeration false.
            if (controllerTarget.Persistence.IsProjectConversionActive && m_ControllerTargetBlockedNumbersHt.TryGetValue(controllerTarget, out blockedNumbers))
            {
                GetAvailableNumbersForTarget(controllerTarget, dosType, out expectedNumber, out maxBlockNumber, out existingNumbers);
                IBlockService commonService = blockParent.GetCommonService<IBlockService>();
                for (int number = expectedNumber; number <= maxBlockNumber; number++)
                {
                    // If the free number returned is blocked or already present in
                    // existingNumbers, the loop jumps to it and the increment moves past it.
                    // Example: with expectedNumber 1, a free number of 5 that is blocked makes the
                    // next query start at 6. A negative result just advances the loop by one.
                    int freeNumber = commonService.GetNextFreeBlockNumber(blockParent, dosType, number);
                    if (!blockedNumbers.Contains(freeNumber) && !existingNumbers.ContainsKey(freeNumber))
                    {
                        return freeNumber;
                    }
                    if (freeNumber >= 0)
                    {
                        number = freeNumber;
                    }
                }
            }
            // This point is reached outside conversion, or when the conversion scan found nothing
            // in range.
            int newNumber = -1;
            ICoreTypeObjectAttributes attributeSet = libraryPart.GetParent().GetAttributeSet<ICoreTypeObjectAttributes>();
            // The preferred number is looked up by the part's name and by the version id of the
            // part's parent type object; -1 means there is no preference.
            int preferredImplementationNumber = this.m_LibraryContentService.LibraryVersionService.LCSResourceManager.InstructionProfileService.GetPreferredImplementationNumber(PLCLibraryUtilities.GetLibraryPartName(libraryPart), attributeSet.VersionId);
            if (preferredImplementationNumber > -1)
            {
                if (!CheckIfNumberIsAlreadyUsed(blockParent, dosType, preferredImplementationNumber, libraryPart, attributeSet.TypeObjectId.ToString()))
                {
                    GetAvailableNumbersForTarget(controllerTarget, dosType, out expectedNumber, out maxBlockNumber, out existingNumbers);
                    // A preferred number is accepted only inside the target's range. Example: with
                    // a range of 1 to 100, a preferred 150 is rejected and newNumber stays -1.
                    if ((preferredImplementationNumber >= expectedNumber) && (preferredImplementationNumber <= maxBlockNumber))
                    {
                        newNumber = preferredImplementationNumber;
                        customerRenumeration = true;
                    }
                }
            }
            // Without a preferred number, the current number is kept (the method returns -1)
            // unless it is already used or reserved on the target.
            if ((newNumber == -1) && (CheckIfNumberIsAlreadyUsed(blockParent, dosType, currentNumber, libraryPart, attributeSet.TypeObjectId.ToString()) || CheckIfNumberIsReserved(dosType, currentNumber, controllerTarget)))
            {
                IGeneralBlockSourceData data = libraryPart.GetAttributeSet<IGeneralBlockSourceData>();
                // Tries first to reuse a number linked to the part's original name on this target.
                newNumber = TryToReuseCurrentNumber(data.OriginalPartName, controllerTarget);
                if (newNumber == -1)
                {
                    // existingNumbers may already have been filled by the preferred-number branch;
                    // it is loaded only if it is still null.
                    if (existingNumbers == null)
                    {
                        GetAvailableNumbersForTarget(controllerTarget, dosType, out expectedNumber, out maxBlockNumber, out existingNumbers);
                    }
                    IBlockService blockService = blockParent.GetCommonService<IBlockService>();
                    // Unlike the conversion loop, this scan does not jump ahead to freeNumber. It
                    // steps by one and stops at the first free number not found in
                    // existingNumbers.
                    for (int number = expectedNumber; number <= maxBlockNumber; number++)
                    {
                        int freeNumber = blockService.GetNextFreeBlockNumber(blockParent, dosType, number);
                        if (!existingNumbers.ContainsKey(freeNumber))
                        {
                            newNumber = freeNumber;
                            break;
                        }
                    }
                    // As a last resort, takes the first free number from expectedNumber without
                    // checking existingNumbers, but only if it does not exceed maxBlockNumber;
                    // otherwise -1 is returned.
                    if (newNumber == -1)
                    {
                        int firstFreeNumber = blockService.GetNextFreeBlockNumber(blockParent, dosType, expectedNumber);
                        if (firstFreeNumber <= maxBlockNumber)
                        {
                            newNumber = firstFreeNumber;
                        }
                    }
                }
            }
            return newNumber;
        }

        /// <summary>
        /// When DisableInvalidVersionIdLookup is set, the proxy's version is checked against the
        /// target first, and any result other than OK returns null without copying. The copied flag
        /// from the private overload lands in a local named customerRenumeration and is not used.
        /// </summary>
        public ICoreObject CopyLibraryPartToProject(ICoreObject libraryPart, ICoreObject projectLibraryTargetProxy, ICoreObject controllerTarget, bool undertakeVersion)
        {
            bool customerRenumeration;
            if (this.DisableInvalidVersionIdLookup)
            {
                var version = new PlcLibElementVersionId(projectLibraryTargetProxy.GetAttributeSet<IGenericInterfaceData>().Version);
                var check = this.CheckElementVersion(controllerTarget, (Guid)PlcLibElementTypeId.Empty, (Guid)version, null);
                if (check != LVSDefines.VersionCheckResult.OK)
                {
                    return null;
                }
            }

            // This table collects, per object and type class, the block numbers touched while
            // copying. PreRenumeratePart, CopyMfbUdtAndSetLink, CopyReferencedCalleesAndSetLink
            // and RenumerationPatchOfCopiedPart all share it within one copy.
            IDictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>> patchedBlocksFxFromNumHt = new Dictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>>();
            return this.CopyLibraryPartToProject(libraryPart, projectLibraryTargetProxy, controllerTarget, undertakeVersion, out customerRenumeration, patchedBlocksFxFromNumHt);
        }

        /// <summary>
        /// Sets copied to false when no owner proxy can be found (and returns null) or when the
        /// part is already in the program (and returns that object). Otherwise it sets copied to
        /// true and returns the new copy. Null or wrongly typed arguments throw before anything
        /// else happens.
        /// </summary>
        private ICoreObject CopyLibraryPartToProject(ICoreObject libraryPart, ICoreObject projectLibraryTargetProxy, ICoreObject controllerTarget, bool undertakeVersion, out bool copied, IDictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>> patchedBlocksFxFromNumHt)
        {
            if (libraryPart == null)
            {
                throw new ArgumentNullException("libraryPart");
            }
            if (!libraryPart.IsTypeOf(CodeBlockData.FullName))
            {
                throw new ArgumentException("Argument is not a '" + CodeBlockData.FullName + "'", "libraryPart");
            }
            if (projectLibraryTargetProxy == null)
            {
                throw new ArgumentNullException("projectLibraryTargetProxy");
            }
            if (!projectLibraryTargetProxy.IsTypeOf(IECPLInstructionProxyData.FullName))
            {
                throw new ArgumentException("Argument is not a '" + IECPLInstructionProxyData.FullName + "'", "projectLibraryTargetProxy");
            }
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            IGeneralBlockSourceData attributeSet = libraryPart.GetAttributeSet<IGeneralBlockSourceData>();
            // The owner proxy is resolved from the part's original name; a null proxy means there
            // is nothing to copy into.
            ICoreObject projectLibraryTargetBlockOwnerProxy = this.GetLibraryTargetBlockOwnerProxy(controllerTarget, projectLibraryTargetProxy, attributeSet.OriginalPartName, undertakeVersion);
            if (projectLibraryTargetBlockOwnerProxy == null)
            {
                copied = false;
                return null;
            }

            // An existing copy is reused as is, after giving it a chance to rebuild its
            // dependencies.
            ICoreObject originalPartInProject = LibraryPartAlreadyInProgram(controllerTarget, projectLibraryTargetBlockOwnerProxy, attributeSet);
            if (originalPartInProject != null)
            {
                this.CheckRecreateDependencies(originalPartInProject);
                copied = false;
                return originalPartInProject;
            }

            IGenericInterfaceData projectTargetProxyInterfaceData = projectLibraryTargetBlockOwnerProxy.GetAttributeSet<IGenericInterfaceData>();
            ICoreTypeObjectAttributes libraryPartAttributes = libraryPart.GetAttributeSet<ICoreTypeObjectAttributes>();
            // The owner proxy and the library part must carry the same version guid; a mismatch
            // throws instead of copying.
            if (projectTargetProxyInterfaceData.Version != libraryPartAttributes.VersionId)
            {
                throw new BlockLogicException("Inconsistency detected: The client tries to copy a foreign part with version guid '" + libraryPartAttributes.VersionId.ToString() + "' below the proxy with version guid '" + projectTargetProxyInterfaceData.Version.ToString() + "'");
            }

            copied = true;
            // Only FB and FC blocks go through numbering and the renumbering patch at the end.
            bool blockWithNumber = (attributeSet.BlockType == BlockType.FB) || (attributeSet.BlockType == BlockType.FC);
            int newNumber = -1;
            bool customerRenumeration = false;
            ICoreContext context = controllerTarget.Context;
            // When this check is false, a number is chosen and CopyObjects makes the copy.
            // Otherwise CreateCopyObject creates it in a folder, and newNumber stays -1, so
            // RenumberAndRenameCopiedPart only renames.
            if (!IsScopeNotOffline(controllerTarget))
            {
                // Numbering also requires that version storage is allowed for the target.
                if (blockWithNumber && this.m_LibraryContentService.LibraryVersionService.VersionStorageIsAllowed(controllerTarget))
                {
                    ICoreObject blockParent = projectLibraryTargetBlockOwnerProxy.GetParent();
                    newNumber = this.DetermineNewNumber(libraryPart, controllerTarget, out customerRenumeration, attributeSet.BlockType, attributeSet.Number, blockParent);
                    if (newNumber > -1)
                    {
                        // The number is applied to the library part before the copy is made.
                        this.PreRenumeratePart(libraryPart, newNumber, controllerTarget, 0x7fffffff, patchedBlocksFxFromNumHt);
                    }
                }
                // Falls back to the folder service when no specific parent is found for this part.
                ICoreObject appropriateParent = this.GetAppropriateParent(controllerTarget, libraryPart);
                if (appropriateParent == null)
                {
                    appropriateParent = this.FolderService.GetAppropriateFolder(controllerTarget, libraryPart.GetObjectType(), false);
                }
                // The initialization object is registered for this context and part until it is
                // disposed, so the copy has to be made inside the using block. Its delegate sets
                // the derived-from link on the object being copied or created.
                using (new PlcLibraryServiceCopyInitialization(context.Id, libraryPart.Id, delegate (ICoreObject c)
                {
                    DoCopyOrCreateSystemLibraryElementAndSetDerivedFromLink(c, projectLibraryTargetBlockOwnerProxy);
                }))
                {
                    ICoreObject[] copies = appropriateParent.Context.CopyObjects(new ICoreObject[] { libraryPart }, appropriateParent);
                    // A null or empty result from CopyObjects throws instead of returning null.
                    if ((copies == null) || (copies.Length == 0))
                    {
                        throw new InvalidOperationException("Couldn't copy part of library element to project");
                    }
                    originalPartInProject = copies[0];
                }
                // Compares interface timestamps between the new copy and its library source, and
                // can throw if they break the versioning rules.
                this.VerifySubMinorVersion(controllerTarget, originalPartInProject, libraryPart);
            }
            else
            {
                ICoreObject appropriateFolder = this.FolderService.GetAppropriateFolder(controllerTarget, libraryPart.GetObjectType(), false);
                IGeneralBlockSourceData sourceData = libraryPart.GetAttributeSet<IGeneralBlockSourceData>();
                // On this path the initialization is keyed by version id and original part name
                // rather than by the part's id.
                using (new PlcLibraryServiceCreateInitialization(context.Id, libraryPartAttributes.VersionId, sourceData.OriginalPartName, delegate (ICoreObject c)
                {
                    DoCopyOrCreateSystemLibraryElementAndSetDerivedFromLink(c, projectLibraryTargetBlockOwnerProxy);
                }))
                {
                    originalPartInProject = CreateCopy.CreateCopyObject(libraryPart, appropriateFolder);
                }
            }
            // Runs on both paths; newNumber is only above -1 when DetermineNewNumber found a
            // number.
            RenumberAndRenameCopiedPart(originalPartInProject, libraryPart, newNumber, customerRenumeration, attributeSet.BlockType);
            // Referenced types are copied first, then callees are added to the same list. The
            // Contains check keeps an object that both steps return from appearing twice.
            List<ICoreObject> copiedObjects = this.CopyMfbUdtAndSetLink(originalPartInProject, libraryPart, controllerTarget, undertakeVersion, patchedBlocksFxFromNumHt);
            List<ICoreObject> callees = this.CopyReferencedCalleesAndSetLink(projectLibraryTargetProxy, libraryPart, controllerTarget, undertakeVersion, patchedBlocksFxFromNumHt);
            foreach (ICoreObject callee in callees)
            {
                if (!copiedObjects.Contains(callee))
                {
                    copiedObjects.Add(callee);
                }
            }
            // The patch runs under the same conditions under which numbering could have run, using
            // every object copied above.
            if (blockWithNumber && !IsScopeNotOffline(controllerTarget))
            {
                this.RenumerationPatchOfCopiedPart(originalPartInProject, controllerTarget, copiedObjects, patchedBlocksFxFromNumHt);
            }
            return originalPartInProject;
        }

        /// <summary>
        /// When the copy's InterfaceModified timestamp differs from its library root, the source
        /// part is located and its root name is compared with the copy's root name. Equal root
        /// names mean the same sub-minor version with differing timestamps, which throws
        /// NotSupportedException. Equal timestamps return without any checks.
        /// </summary>
        private void VerifySubMinorVersion(ICoreObject controllerTarget, ICoreObject libraryPartInProject, ICoreObject libraryPart)
        {
            ICoreObject libraryRootPart = InterfaceModelHelper.GetLibraryRootPart(libraryPartInProject);
            IInterfaceVersionData rootData = InterfaceModelHelper.GetRootData(libraryRootPart);
            DateTime interfaceModified = libraryPartInProject.GetAttributeSet<ITimestampData>().InterfaceModified;
            if (rootData.InterfaceModified != interfaceModified)
            {
                string originalPartName = libraryPartInProject.GetAttributeSet<IGeneralBlockSourceData>().OriginalPartName;
                // If the source and the copy share persistence, libraryPart is not a separate
                // library source, so the real source is resolved from the PLC type with the copy's
                // version guid. If no such type exists, the method returns without error.
                if (libraryPart.Persistence == libraryPartInProject.Persistence)
                {
                    Guid versionId = libraryPartInProject.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId;
                    ICoreObject plcTypeObject = this.FindPlcTypeByVersionGuid(versionId, controllerTarget)?.CoreObject;
                    if (plcTypeObject == null)
                    {
                        return;
                    }
                    libraryPart = this.GetPartFromPnvInstructionProxy(plcTypeObject, originalPartName, controllerTarget);
                }
                ICoreObject sourceRootPart = InterfaceModelHelper.GetLibraryRootPart(libraryPart);
                if (sourceRootPart.GetName() == libraryRootPart.GetName())
                {
                    throw new NotSupportedException(string.Format("Consistency failure: found lib element '{0}' where InterfaceModified timestamp differs between project and system library (new={1}), ", originalPartName, interfaceModified) + "but same sub-minor version V" + sourceRootPart.GetAttributeSet<IInterfaceLibraryData>().Version + "!\nThis is against the lib element rules and must be corrected by the writer of the lib element!\nWorkaround: call IECPLPlugIn 'Remove all library elements'");
                }
            }
        }

        /// <summary>
        /// Dependencies are rebuilt only when SetCheckExternals reports true for the part.
        /// </summary>
        private void CheckRecreateDependencies(ICoreObject part)
        {
            if (MakeUtilities.SetCheckExternals(part, false))
            {
                this.RecreateDependencies(part);
            }
        }

        /// <summary>
        /// Requires a non-TRef part that has a derived-from link and sits under an offline target.
        /// Referenced types are always recopied, with the part acting as both copy and source.
        /// Callees follow only for FC, SFC, FB and SFB. Data types return after the first step, and
        /// any other block type throws after that step has already run.
        /// </summary>
        public void RecreateDependencies(ICoreObject part)
        {
            if (part == null)
            {
                throw new ArgumentNullException("part");
            }
            if (part.IsTRef)
            {
                throw new ArgumentException("part is a TRef!", "part");
            }
            ICoreObject linkedObject = part.GetLinkedObject(CoreObject.IsDerivedFrom);
            if (linkedObject == null)
            {
                throw new ArgumentException("part is not a system library element!");
            }
            ICoreObject target = part.GetTarget();
            if (IsScopeNotOffline(target))
            {
                throw new BlockLogicException("method is intended to be used for OFFLINE cases only!");
            }
            IDictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>> patchedBlocksFxFromNumHt = new Dictionary<ICoreObject, IDictionary<TypeClass, List<ushort>>>();
            this.CopyMfbUdtAndSetLink(part, part, target, false, patchedBlocksFxFromNumHt);
            IGeneralBlockSourceData attributeSet = part.GetAttributeSet<IGeneralBlockSourceData>();
            switch (attributeSet.BlockType)
            {
                case BlockClass.PLCDATATYPE:
                case BlockClass.UDT:
                case BlockClass.SDT:
                    return;

                case BlockClass.FC:
                case BlockClass.SFC:
                case BlockClass.FB:
                case BlockClass.SFB:
                    {
                        // Two hops are needed: the part links to its proxy, and the proxy links to
                        // the PLC type.
                        ICoreObject plcTypeCoreObject = linkedObject.GetLinkedObject(CoreObject.IsDerivedFrom);
                        ICoreObject partFromIECPLInstruction = this.GetPartFromIECPLInstruction(plcTypeCoreObject, attributeSet.OriginalPartName, target, true);
                        this.CopyReferencedCalleesAndSetLink(linkedObject, partFromIECPLInstruction, target, false, patchedBlocksFxFromNumHt);
                        return;
                    }
            }
            throw new ArgumentException("part has an unexpected BlockType!");
        }

        /// <summary>
        /// The name is upper-cased with invariant culture before the lookup. Built-in elements are
        /// found but not copied, so the method returns null for them, just as it does when nothing
        /// is found.
        /// </summary>
        public ICoreObject FindAndCopyLibraryType(string typeName, ICoreObject parent, LibraryElementNamespace libNamespace, bool undertakeVersion)
        {
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName");
            }

            ICoreObject part = null;

            // During library generation, a null parent means the element is needed before it has
            // been created, so an error asking to reorder the library project is thrown.
            if (parent == null && Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<PlcLibraryGeneration>.IsRunning)
            {
                throw new BlockLogicException("Searching for LibraryElement: '" + typeName + "'. This seems to be an element, which is used by other elements. Please create such elements first and change order in *.libProj (obsolete: use DirectoryOrder.xml and FileOrder.xml)");
            }
            ICoreObject target = parent.GetTarget();
            string typeNameUpper = typeName.ToUpperInvariant();

            ICoreObject foundPart = FindLibElementInternal(typeNameUpper, target, libNamespace);

            if (foundPart != null && !PLCLibraryUtilities.IsBuiltIn(foundPart))
            {
                part = this.CopyLibraryObjectToProjectInternal(foundPart, parent, undertakeVersion);
            }

            return part;
        }

        /// <summary>
        /// During library generation, number -1 returns null and any other number throws; otherwise
        /// the element is looked up by class and number and copied under the parent.
        /// </summary>
        public ICoreObject FindAndCopyLibraryType(BlockClass type, int number, ICoreObject parent, bool undertakeVersion)
        {
            ICoreObject part = null;

            if (Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<PlcLibraryGeneration>.IsRunning)
            {
                if (-1 == number)
                {
                    return null;
                }
                throw new BlockLogicException("Searching for LibraryElement with BlockType: '" + type.ToString() + "' and Number: " + number.ToString() + ". This seems to be an element, which is used by other elements. Please create such elements first and change order in *.libProj (obsolete: use DirectoryOrder.xml and FileOrder.xml)");
            }
            var libImpl = m_LibraryContentService.FindLibraryElement(type, number, parent.GetTarget(), false);
            if (libImpl != null)
            {
                part = this.CopyLibraryObjectToProjectInternal(libImpl, parent, undertakeVersion);
            }

            return part;
        }

        /// <summary>
        /// Returns the block unchanged when it has no derived-from link or its version already
        /// matches the version stored for the target. Returns null, logging
        /// BL_LIBRARY_ELEMENT_MISSING when a feedback context is given, if no version is stored or
        /// that version cannot be found. Otherwise it returns the replacement block or the found
        /// object.
        /// </summary>
        public ICoreObject AdaptVersionOfDBParent(ICoreObject block, ICoreObject controllerTarget, IFeedbackContext feedbackContext)
        {
            if (block == null) throw new ArgumentNullException("block");
            if (controllerTarget == null) throw new ArgumentNullException("controllerTarget");

            ICoreObject linkedObject = block.GetLinkedObject(CoreObject.IsDerivedFrom);
            if (linkedObject == null) return block;
            // A code block links to a proxy first, so one more hop reaches the type whose ids are
            // compared.
            if (block.IsTypeOf(CodeBlockData.FullName)) linkedObject = linkedObject.GetLinkedObject(CoreObject.IsDerivedFrom);

            ICoreTypeObjectAttributes attrib = linkedObject.GetAttributeSet<ICoreTypeObjectAttributes>();
            string version = m_LibraryContentService.LibraryVersionService.GetStoredElementVersionGuidByTypeGuid(controllerTarget, attrib.TypeObjectId);

            if (version == null)
            {
                if (feedbackContext != null)
                {
                    MessageCellParameters parameter = new MessageCellParameters(null, linkedObject.GetName());
                    feedbackContext.Log("FeedbackBlocklogic", "BL_LIBRARY_ELEMENT_MISSING", DisplayStrategy.Show, parameter);
                }
                return null;
            }

            // Both sides are upper-cased, so a stored guid string that differs from the
            // attribute's version only in letter case still counts as a match.
            if (version.ToUpperInvariant() == attrib.VersionId.ToString().ToUpperInvariant())
            {
                return block;
            }

            // Looks up the stored version by a "VGUID:" key in the library namespace and copies it
            // under the controller target.
            ICoreObject newProxy = FindAndCopyLibraryType("VGUID:" + version, controllerTarget, LibraryElementNamespace.Library, false);

            if (newProxy == null)
            {
                if (feedbackContext != null)
                {
                    string versionString = m_LibraryContentService.LibraryVersionService.GetStoredElementDisplayVersionByTypeGuid(controllerTarget, attrib.TypeObjectId);
                    MessageCellParameters parameter = new MessageCellParameters(null, linkedObject.GetName() + " " + versionString);
                    feedbackContext.Log("FeedbackBlocklogic", "BL_LIBRARY_ELEMENT_MISSING", DisplayStrategy.Show, parameter);
                }
                return null;
            }

            ICoreObject niceVersionCoreObject = newProxy.GetLinkedObject(IECPLInstructionProxyData.IsDerivedFrom);

            // Only a proxy result leads to replacing the block; any other result is returned in
            // place of the block.
            if (newProxy.IsTypeOf(IECPLInstructionProxyData.FullName))
            {
                IGeneralBlockSourceData blockData = block.GetAttributeSet<IGeneralBlockSourceData>();
                int number = blockData.Number;
                string name = block.GetName();

                ICoreObject partForProxySemantics = PlcLibUtils.GetPartFromIECPLInstructionForIDB(this, niceVersionCoreObject, block, controllerTarget);
                {
                    if (partForProxySemantics == null)
                    {
                        // When no part is found for the proxy, the name kept in the block's
                        // RenamedCodedPartName domain property is used as a second lookup key.
                        IClassifier classifier = ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance).GetCommonService<IClassifier>(
                            this.WorkingContext);
                        if (classifier.HasDomainProperty(block, "RenamedCodedPartName") ==
                            ClassifierResult.OK)
                        {
                            string originalPartNameForPlcType = (string)classifier.GetDomainPropertyValue(block, "RenamedCodedPartName");
                            partForProxySemantics =
                                GetPartFromIECPLInstruction(
                                    niceVersionCoreObject,
                                    originalPartNameForPlcType,
                                    controllerTarget);
                        }
                    }
                    // The new version is copied before the old block is deleted, so a failed copy
                    // leaves the old block in place; the number and name saved above are then
                    // restored on the replacement.
                    ICoreObject newBlock = CopyLibraryPartToProject(partForProxySemantics, newProxy, controllerTarget, false);
                    if (newBlock == null)
                    {
                        return null;
                    }
                    block.Delete();
                    block = newBlock;
                    // Restores the old block's name on the replacement when the copy came out
                    // under a different name.
                    if (block.GetName() != name)
                    {
                        block.SetName(name);
                    }

                    IGeneralBlockSourceData blockData_new = block.GetAttributeSet<IGeneralBlockSourceData>();
                    // The old number is restored only on FB blocks, through SetValueWithoutCommand
                    // on the IECPL object.
                    if (blockData_new.Number != number && BlockType.FB == blockData_new.BlockType)
                    {
                        IPropertyDirectAccess pdaForNonUnicode = (IPropertyDirectAccess)IecplUtilities.GetIECPLObject(block);
                        pdaForNonUnicode.SetValueWithoutCommand("Number", number);
                    }
                }
            }
            else
            {
                // When the copied result is not a proxy, it is returned instead of the block, and
                // the old block is not deleted.
                block = newProxy;
            }
            return block;
        }
    }
}
