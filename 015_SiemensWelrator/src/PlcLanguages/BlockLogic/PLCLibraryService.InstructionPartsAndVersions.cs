namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Drawing;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.ArchiveService.ArchiveQueries;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using Siemens.Automation.ObjectFrame.BusinessLogic.SaveService;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.PlcLanguages.PLInternal;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.Lang.Model.Idents;
    using Siemens.Welrator.Lang.Model.Structures;
    using Siemens.Welrator.Lang.PlcLibrary.DOL;
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
    using Siemens.Welrator.Lang.PLInternal;
    using Siemens.Welrator.Lang.PLInternal.BlockInterface;
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
    using Siemens.Welrator.Lang.Toolbox;
    using Siemens.Automation.Basics.Collections;

    /// <summary>
    /// Service 
    /// </summary>
    internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryServiceInternal, IPLCLibraryService, IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
    {
        /// <summary>
        /// Check the MDD attributes of optimized and NonOptimized DBs
        /// </summary>
        /// <param name="controllerTarget">Controller target</param>
        /// <param name="part">Part</param>
        /// <returns>true if no restrictions to use the given part, otherwise false</returns>
        private static bool CheckMddAttributesForPLCArrayPart(ICoreObject controllerTarget, ICoreObject part)
        {
            IGeneralBlockSourceData generalBlockSourceData = part.TryGetAttributeSet<IGeneralBlockSourceData>();
            if (generalBlockSourceData == null)
            {
                return true;
            }

            BlockClass blockType = generalBlockSourceData.BlockType;
            // Only global data blocks are checked against the controller's MDD edit attributes for
            // their number. Any other block type, or a part without block source data, has no
            // restriction.
            if (blockType == BlockClass.DB || blockType == BlockClass.DB_N) 
            {
                IMDDService mdd = IecplUtilities.GetTargetInfo(controllerTarget).MDD;
                return mdd.EditAttributes.IsSupported(blockType, generalBlockSourceData.Number);
            }

            return true;
        }

        #region IPLCLibraryServicePrivate Members

        ICoreObject IPLCLibraryServicePrivate.GetRefObject(ICoreObject libObj, string objName)
        {
            return GetRefObject(libObj, objName);
        }

        #endregion

        private ICoreObject GetRefObject(ICoreObject libObj, string objName)
        {
            return m_LibraryContentService.GetRefObject(libObj, objName);
        }


        /// <summary>
        /// Get program part from an IECPL instruction, based on a internal name of the part.
        /// </summary>
        /// <param name="instructionOrProxyData">The ECPL instruction or the ARef data.</param>
        /// <param name="node">The xml node that defines the program part.</param>
        /// <param name="controllerTarget">The controller target of the affected library type.</param>
        /// <param name="ignoreAvailability">if set to <c>true</c> it the families tags of the part are ignored.</param>
        /// <returns>The interface part</returns>
        private ICoreObject GetPartFromIECPLInstruction(ICoreObject instructionOrProxyData, XmlNode node, ICoreObject controllerTarget, bool ignoreAvailability)
        {
            if(node == null)
            {
                return null;
            }

            ICoreObject inst = PLCLibraryUtilities.GetInstructionFromProxy(instructionOrProxyData);
            // The Code attribute is required; without it partCode is null and reading its Value
            // throws. DefinedIn is optional.
            XmlAttribute partCode = node.Attributes["Code"];
            XmlAttribute ownerCode = node.Attributes["DefinedIn"];

            string objName = partCode.Value;
            ICoreObject searchScope = inst;

            // DefinedIn marks a part that belongs to a DependsOn instruction. When no owner is
            // found, the search falls back to the instruction itself.
            if(ownerCode != null)
            {
                // The instruction can have several DependsOn instructions which
                // can have common names for their parts, for example a library
                // is used which includes instruction A and includes instruction B
                // which both has an enable input named EN:
                //
                // instruction A (EN, ...)
                //      |--DependsOn--> instruction B (EN)
                //
                // Now when writing p_iec statements using instruction A the name
                // of the enable input is undefined and p_iec statements tries
                // to find objects based on their names. This finds two enable
                // inputs of the given object A -- which is wrong. Instead the
                // DefinedIn field of the part node in p_mult is filled with the
                // library GUID of the defining instruction, so we are searching
                // in that objects scope.
                // 
                // DependsOn instruction must also be checked, because a plc-function
                // depends on a plc-techobject.

                ICoreObject ownerInstruction = GetLibraryTargetBlockOwnerProxyIncludingDependOn(inst, objName);
                if (ownerInstruction != null)
                {
                    // The find operation must be start at the instruction which
                    // has the part declared instead of starting at the
                    // defining instruction, because we need the target
                    // availability tags from the instruction!
                    searchScope = ownerInstruction;
                }
            }

            ICoreObject result = GetRefObject(searchScope, objName);
            // The availability checks run only for a part that was found and when availability is
            // not ignored. The conversion path skips them on purpose.
            if (result != null && ignoreAvailability == false)
            {
                if (CheckMddAttributesForPLCArrayPart(controllerTarget, result) == false)
                {
                    return null;
                }

                // DataBlocks with dynamic attributes are not supported at OrgBlocks, at user defined functions and at units.
                if (result.IsTypeOf(CodeBlockData.FullName))
                {
                    IGenericInterfaceData interfaceData = inst.GetAttributeSet<IGenericInterfaceData>();
                    if (interfaceData.TemplateParameter != null)
                    {
                        foreach (TemplateParameter templateParameter in interfaceData.TemplateParameter)
                        {
                            if (templateParameter.Type == TemplateType.Data)
                            {
                                if (templateParameter.Pos == TemplatePos.Instance || templateParameter.Pos == TemplatePos.OutputInstance)
                                {
                                    ICoreTypeObjectAttributes attributes = inst.GetAttributeSet<ICoreTypeObjectAttributes>();
                                    // The allowed types are read from the parent of the part node,
                                    // using the version of the instruction itself, not the version
                                    // of the found part.
                                    List<ISplSwType> list = GetTemplateParameterTypeValues(node.ParentNode, templateParameter.Name, null, null, objName, attributes.VersionId.ToString(), controllerTarget, null, LibraryElementNamespace.FB, inst, false);
                                    if (list.Count == 1 && TypeClass.Indefinite == list[0].TypeClass)
                                    {
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get program part from an IECPL instruction
        /// </summary>
        /// <param name="instruction">The instruction / function block containing the code</param>
        /// <param name="paramName">The special paramName to be searched for</param>
        /// <param name="paramType">The special paramType to be searched for</param>
        /// <param name="operationName">The special operationName to be searched for</param>
        /// <param name="operationType">The special operationType to be searched for</param>
        /// <param name="typeOfCompiler">The type of compiler.</param>
        /// <param name="controllerTarget">The controller target of the library type.</param>
        /// <returns>
        /// The program part that is referenced by the ECPLinstruction/block
        /// </returns>
        public ICoreObject GetPartFromIECPLInstruction(ICoreObject instruction, IList<string> paramName, IList<ISplSwType> paramType, IList<string> operationName, IList<string> operationType, string typeOfCompiler, ICoreObject controllerTarget)
        {
            if (instruction == null)
            {
                throw new ArgumentNullException("instruction");
            }
            if (typeOfCompiler == null)
            {
                throw new ArgumentNullException("typeOfCompiler");
            }
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            IGenericInterfaceData gi = instruction.GetAttributeSet<IGenericInterfaceData>();
            XmlNode referenceNode = GetReferenceNode(gi, paramName, paramType, operationName, operationType, typeOfCompiler, controllerTarget);
            return GetPartFromIECPLInstruction(instruction, referenceNode, controllerTarget, false);
        }

        /// <summary>
        /// Get the implementation based on the instruction, name of the implementation and the controller target
        /// </summary>
        /// <param name="instruction">The instruction.</param>
        /// <param name="partName">Name of the part to be get.</param>
        /// <param name="controllerTarget">The controller target.</param>
        /// <returns>
        /// The implementation based on the instruction, name of the implementation and the controller target
        /// </returns>
        public ICoreObject GetPartFromIECPLInstruction(ICoreObject instruction, string partName, ICoreObject controllerTarget)
        {
            return GetPartFromIECPLInstruction(instruction, partName, controllerTarget, false);
        }

        /// <summary>
        /// Get the instruction reference node based on the type and the number of a generated part.
        /// </summary>
        /// <param name="instruction">The instruction / function block containing the code</param>
        /// <param name="bt"> The block type of the generated part.</param>
        /// <param name="number">The number of the generated block</param>
        /// <param name="controllerTarget">The controller target of the library type.</param>
        /// <returns>
        /// Reference node
        /// </returns>
        /// <remarks>Supported generated blocks: DB, FC, FB</remarks>
        public ICoreObject GetPartFromIECPLInstruction(ICoreObject instruction, BlockClass bt, int number, ICoreObject controllerTarget)
        {
            if (instruction == null)
            {
                throw new ArgumentNullException("instruction");
            }
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            using (ICoreObjectCollection parts = instruction.GetLinkedObjects(LibraryTypeData.VisibleParts, GetLinkedObjectsFlags.ReadOnlyProperties))
            {
                for (int i = 0; i < parts.Count; i++)
                {
                    IGeneralBlockSourceData generalBlockSourceData = parts[i].TryGetAttributeSet<IGeneralBlockSourceData>();
                    // A visible part matches when both its number and its block type are equal.
                    // Its original part name is then used to find the reference node for this
                    // controller family.
                    if (generalBlockSourceData != null && number == generalBlockSourceData.Number && bt == generalBlockSourceData.BlockType)
                    {
                        string name = generalBlockSourceData.OriginalPartName;
                        XmlNode refNode = GetReferenceNodeByName(instruction, name, LCSDefines.GetLibraryPLCFamily(controllerTarget));
                        if (refNode != null)
                        {
                            return GetPartFromIECPLInstruction(instruction, refNode, controllerTarget, false);
                        }
                    }
                }
            }
            // When no own visible part matches, the DependsOn instructions are searched. A match
            // there is resolved by name through the calling instruction, so that the DefinedIn
            // owner lookup and the availability checks of that instruction apply.
            using (ICoreObjectCollection dependsOnInstructions = instruction.GetLinkedObjects(CoreLibraryType.DependsOn, GetLinkedObjectsFlags.ReadOnlyProperties))
            {
                foreach (ICoreObject dependsOnInstruction in dependsOnInstructions)
                {
                    if (dependsOnInstruction.IsTypeOf(IECPLInstructionData.FullName))
                    {
                        using (ICoreObjectCollection parts = dependsOnInstruction.GetLinkedObjects(LibraryTypeData.VisibleParts, GetLinkedObjectsFlags.ReadOnlyProperties))
                        {
                            for (int i = 0; i < parts.Count; i++)
                            {
                                IGeneralBlockSourceData generalBlockSourceData = parts[i].TryGetAttributeSet<IGeneralBlockSourceData>();
                                if (generalBlockSourceData != null && number == generalBlockSourceData.Number && bt == generalBlockSourceData.BlockType)
                                {
                                    string name = generalBlockSourceData.OriginalPartName;
                                    XmlNode refNode = GetReferenceNodeByName(dependsOnInstruction, name, LCSDefines.GetLibraryPLCFamily(controllerTarget));
                                    if (refNode != null)
                                    {
                                        // original part of generalBlockSourceData is retrieved so we can use the name of the dependsOnInstruction instead
                                        return GetPartFromIECPLInstruction(instruction, name, controllerTarget);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Get PartInformation  for  the IECPLInstruction based on the versionGuid
        /// The internal name of an part is used as key to generate the Node
        /// This is usefull when LibraryNodes where generated and are now in a local LibGroup.
        /// </summary>
        /// <param name="versionGuid">The version GUID.</param>
        /// <param name="libraryPlcFamily">The library PLC family.</param>
        /// <returns></returns>
        public IPartInformationNode[] GetPartInformationForInstruction(Guid versionGuid, string libraryPlcFamily)
        {
            if (libraryPlcFamily == null)
            {
                throw new ArgumentNullException("libraryPlcFamily");
            }

            // Parts are keyed by internal name, so a part that several reference nodes point to is
            // listed only once. Only FB and FC code blocks are listed.
            PEDictionary<string, IPartInformationNode> partInformationNodeHT = new PEDictionary<string, IPartInformationNode>();

            SysLibResourceManager resManager = (SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal;
            ICoreObject instructionTypeObject = resManager.GetTypeCoreObjectFromLib(resManager.IecplInstructionDataQuery, versionGuid);

            // An unknown version guid gives an empty array, not an error.
            if (instructionTypeObject == null)
            {
                //return with an empty list
                return partInformationNodeHT.Values.ToArray();
            }

            foreach (XmlNode partNode in EnumerateReferenceNodes(instructionTypeObject, libraryPlcFamily))
            {
                ICoreObject refData;
                XmlAttribute partCode = partNode.Attributes["Code"];
                XmlAttribute ownerCode = partNode.Attributes["DefinedIn"];
                string objName = partCode.Value;

                if (ownerCode == null)
                {
                    refData = GetRefObject(instructionTypeObject, objName);
                }
                else
                {
                    // DefinedIn holds the version guid of the owning instruction. An owner that
                    // cannot be loaded, or a part that cannot be resolved, throws instead of being
                    // skipped.
                    ICoreObject ownerInstructionTypeObj = resManager.GetTypeCoreObjectFromLib(resManager.IecplInstructionDataQuery, new Guid(ownerCode.Value));
                    if (ownerInstructionTypeObj == null)
                    {
                        throw new BlockLogicException("Error getting implementation owner instruction with version guid '" + ownerCode.Value + "' for blockname '" + objName + "'");
                    }
                    refData = GetRefObject(ownerInstructionTypeObj, objName);
                }
                if (refData == null)
                {
                    throw new BlockLogicException("Error getting implementation with name '" + objName + "'");
                }
                if (refData.IsTypeOf(CodeBlockData.FullName))
                {
                    IGeneralBlockSourceData gbi = refData.GetAttributeSet<IGeneralBlockSourceData>();
                    BlockClass bt = gbi.BlockType;
                    if (bt == BlockClass.FB || bt == BlockClass.FC)
                    {
                        string name = refData.GetName();
                        if (partInformationNodeHT.ContainsKey(name) == false)
                        {
                            IPropertyAdapter icon = refData.TryGetPropertyAdapter("Icon");
                            ImageResource image = (icon != null ? icon.PropertyValue : null) as ImageResource;
                            // The icon is taken at 16 by 16 pixels. A part without an Icon
                            // property, or whose value is not an ImageResource, gets a null icon.
                            Image image16 = image != null ? image.Bitmap(new Size(16, 16)) : null;
                            PartInformationNode newNode = new PartInformationNode 
                                                            { 
                                                                Type = bt, 
                                                                Number = gbi.Number, 
                                                                InternalName = name, 
                                                                DisplayName = refData.GetLibraryPartDisplayName(), 
                                                                Icon = image16 
                                                            };   
                            partInformationNodeHT.Add(name, newNode);
                        }
                    }
                }
            }

            return partInformationNodeHT.Values.ToArray();
        }

        /// <summary>
        /// Get the generated interface to a special instruction in the case of an generated SysLib upgrade. The part has to be a 
        /// generated part.
        /// </summary>
        /// <param name="persistence">The core persistence object.</param>
        /// <param name="partName">The name of the required generated part.</param>
        /// <param name="versionGuid">The version GUID of the instruction.</param>
        /// <returns> A ICoreObject:= IGeneralBlockSourceData with the interface or null if not found</returns>
        public ICoreObject GetInterfaceRootPartForSysLibUpgrade(ICorePersistence persistence, string partName, Guid versionGuid)
        {
            if (partName == null)
            {
                throw new ArgumentNullException("partName");
            }
            // Outside of project conversion this is allowed only under test.
            if (false == persistence.IsProjectConversionActive // only allowed when release project is converted
                && false == WorkingContextExtensionFacade.Instance.IsUnderTest(WorkingContext)) // nothing for unit test needed
            {
                throw new BlockLogicException("Method GetInterfaceRootPartForSysLibUpgrade is intended to be used during upgrade only!");
            }

            SysLibResourceManager sysLibResource = (SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal;

            ICoreObject generatedElement = sysLibResource.GetTypeCoreObjectFromLib(partName, versionGuid);
            if (generatedElement == null)
            {
                return null;
            }
            return InterfaceModelHelper.GetRootPart(generatedElement);
        }

        /// <summary>
        /// Get the implementation to a special instruction.
        /// </summary>
        /// <param name="instruction">An IecplInstructionData object.</param>
        /// <param name="partName">The name of the required part.</param>
        /// <param name="controllerTarget">The controller target.</param>
        /// <returns>A ICoreObject:= IGeneralBlockSourceData with the interface or null if not found</returns>
        public ICoreObject GetPartFromIECPLInstructionForSysLibConvert(ICoreObject instruction, string partName, ICoreObject controllerTarget)
        {
            // This path ignores the controller family tags and the availability checks. For that
            // reason it is allowed only while a project conversion is active.
            if (false == controllerTarget.Persistence.IsProjectConversionActive) // only allowed when release project is converted
            {
                throw new BlockLogicException("Method GetPartFromIECPLInstructionForSysLibConvert is intended to be used during convert only!");
            }
            return GetPartFromIECPLInstruction(instruction, partName, controllerTarget, true);
        }

        /// <summary>
        /// Sets the blocked Numbers, so that the getting of the target block owner for GetPartFromIECPLInstructionForSysLibConvert is possible.
        /// </summary>
        /// <param name="controllerTarget">controller target object</param>
        /// <param name="blockedNumbers">set of blocked numbers</param>
        public void SetBlockedNumbersForSysLibConvert(ICoreObject controllerTarget, ISet<int> blockedNumbers)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }
            if (blockedNumbers == null)
            {
                throw new ArgumentNullException("blockedNumbers");
            }

            // Add throws if this controller already has blocked numbers. Each Set call must be
            // paired with ResetBlockedNumbersForSysLibConvert.
            m_ControllerTargetBlockedNumbersHt.Add(controllerTarget, blockedNumbers);
        }

        public void ResetBlockedNumbersForSysLibConvert(ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }

            m_ControllerTargetBlockedNumbersHt.Remove(controllerTarget);
        }


        /// <summary>
        /// Get program part from an IECPL instruction, based on a internal name of the part.
        /// </summary>
        /// <param name="instruction">The instruction / function block containing the code</param>
        /// <param name="partName">Name of the part.</param>
        /// <param name="controllerTarget">The controller target of the affected library type.</param>
        /// <param name="ignoreAvailability">if set to <c>true</c> it the families tags of the part are ignored.</param>
        /// <returns>
        /// The interface part
        /// </returns>
        private ICoreObject GetPartFromIECPLInstruction (ICoreObject instruction, string partName, ICoreObject controllerTarget, bool ignoreAvailability) 
        {
            if (instruction == null)
            {
                throw new ArgumentNullException("instruction");
            }
            if (partName == null)
            {
                throw new ArgumentNullException("partName");
            }
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }
            
            // When availability is ignored, no family filter is passed, so a reference node for
            // any family can match.
            XmlNode referenceNode = GetReferenceNodeByName(instruction, partName, ignoreAvailability ? null : LCSDefines.GetLibraryPLCFamily(controllerTarget));
            return this.GetPartFromIECPLInstruction(instruction, referenceNode, controllerTarget, ignoreAvailability);
        }

        public IGenericInterfaceData GetGenericInterface(Guid versionGuid)
        {
            ICorePersistence persistence = WorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CorePersistence") as ICorePersistence;
            if (persistence == null)
            {
                throw new BlockLogicException("Error loading CorePersistence!");
            }

            string queryString = GetElementWithVersionGuidQueryString(IECPLInstructionData.FullName);            
            IQueryExpression query = persistence.CreateQuery(queryString);

            SysLibResourceManager sysLibResourceManager = (SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal;
            ICoreObject instruction = sysLibResourceManager.GetInstructionFromLibOrSysLib(query, versionGuid, persistence.LibraryContext);
            if (instruction == null)
            {
                return null;
            }
            return instruction.GetAttributeSet<IGenericInterfaceData>();
        }

        private ICoreObject GetImplementation(IQueryExpression query, string partname, Guid versionGuid, ICoreObject controllerTarget, bool secondLevelElement)
        {
            SysLibResourceManager sysLibResourceManager = (SysLibResourceManager)m_LibraryContentService.LibraryVersionService.LCSResourceManager.SysLibResourceManagerInternal;
            ICoreObject implementationOwner = sysLibResourceManager.GetInstructionFromLibOrSysLib(query, versionGuid, controllerTarget.Persistence.LibraryContext);
            if (implementationOwner == null)
            {
                return null;
            }
            // secondLevelElement is passed as ignoreAvailability. For nested elements, the part is
            // therefore looked up without the controller family filter and without the MDD and
            // template checks.
            ICoreObject implementation = GetPartFromIECPLInstruction(implementationOwner, partname, controllerTarget, secondLevelElement);
            if (implementation == null)
            {
                return null;
            }
            ICoreTypeObjectAttributes ta = implementation.GetAttributeSet<ICoreTypeObjectAttributes>();
            // An implementation whose own version is listed as incompatible by definition is
            // treated as not found.
            if (LcsResourceManager.IncompatibleVersionsPerDefinition.Contains(ta.VersionId))
            {
                return null;
            }
            return implementation;
        }

        private static string GetElementWithVersionGuidQueryString(string elementType)
        {
            return "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel USING Siemens.Welrator.Lang.Model.Idents SELECT type.OBJECTS FROM " + elementType + " type WHERE type.ICoreTypeObjectAttributes.VersionId = $versionGuid";
        }

        private bool IsCallCompatibleImplementation(string partname, Guid versionGuid, Guid storedVersionGuid, ICoreObject controllerTarget, bool secondLevelElement)
        {
            // A null part name means the element was never prepared by the availability check, so
            // it can never be call compatible. An empty name is treated differently below.
            if (partname == null) // specialInstructionStructure not filled by check for availability
            {
                return false;
            }

            // A version listed as incompatible by definition fails, whether it is the requested
            // version or the stored one.
            if (LcsResourceManager.IncompatibleVersionsPerDefinition.Contains(versionGuid))
            {
                return false;
            }
            if (LcsResourceManager.IncompatibleVersionsPerDefinition.Contains(storedVersionGuid))
            {
                return false;
            }

            // check if there is a _branch_ and a incompatible version in SystemLibrary --> no compatiblity
            if ("" == partname) // nothing to check
            {
                return true;
            }

            string queryString = GetElementWithVersionGuidQueryString(IECPLInstructionData.FullName);            
            IQueryExpression query = controllerTarget.Persistence.CreateQuery(queryString);

            // Both versions must resolve to an implementation for this controller. The versions
            // are compatible only if the two implementations have the same structure-modified
            // timestamp and the same rid.
            ICoreObject implementation = GetImplementation(query, partname, versionGuid, controllerTarget, secondLevelElement);
            if (implementation == null)
            {
                return false;
            }
            ICoreObject storedImplementation = GetImplementation(query, partname, storedVersionGuid, controllerTarget, secondLevelElement);
            if (storedImplementation == null)
            {
                return false;
            }

            ITimestampData structureTstamp = implementation.GetAttributeSet<ITimestampData>();
            ITimestampData storedStructureTstamp = storedImplementation.GetAttributeSet<ITimestampData>();
            if (structureTstamp.StructureModified != storedStructureTstamp.StructureModified)
            {
                return false;
            }
            if (implementation.GetRid() != storedImplementation.GetRid())
            {
                return false;
            }

            return true;
        }

        private LVSDefines.VersionCheckResult CheckElementVersionInternal(ICoreObject controllerTarget, string typeGuid, string versionGuid, bool dependantElement,
            out bool detailedInformationAvailable, out string conflictingLdtName, out string neededDisplayVersion, string partname, bool secondLevelElement)
        {
            detailedInformationAvailable = false;
            conflictingLdtName = null;
            neededDisplayVersion = null;

            XmlElement elementVersionNode = m_LibraryContentService.LibraryVersionService.GetStoredElementVersionNode(controllerTarget, typeGuid, null, null);
            // Version element does not exist -> existence check will do
            if (elementVersionNode == null)
            {
                // A dependant element with no element version node is looked up once more as a
                // library element version node. A top-level element has no such fallback.
                if (dependantElement)
                {
                    elementVersionNode = m_LibraryContentService.LibraryVersionService.GetStoredLibraryElementVersionNode(controllerTarget, typeGuid, null);
                    if (elementVersionNode == null)
                    {
                        return LVSDefines.VersionCheckResult.ElementDoesNotExist;
                    }
                }
                else
                {
                    return LVSDefines.VersionCheckResult.ElementDoesNotExist;
                }
            }

            LVSDefines.VersionCheckResult result = LVSDefines.VersionCheckResult.Ok;
            // The stored VersionGuid attribute is compared as a plain string, so the requested
            // guid must use the same letter case as the stored one. For example, "3f2a..." would
            // never equal "3F2A..." without this uppercasing.
            versionGuid = versionGuid.ToUpperInvariant(); // Uppercase, guids are stored in uppercase!
            string storedVersionGuid = elementVersionNode.GetAttribute("VersionGuid");
            if (versionGuid == storedVersionGuid)
            {
                result = LVSDefines.VersionCheckResult.Ok;
            }
            else
            {
                // A different stored version is accepted only if the implementations are call
                // compatible. If they are not, the element is reported as missing rather than as a
                // version conflict.
                if (false == IsCallCompatibleImplementation(partname, new Guid(versionGuid), new Guid(storedVersionGuid), controllerTarget, secondLevelElement))
                {
                    return LVSDefines.VersionCheckResult.ElementDoesNotExist;
                }
                // A compatible but different version is not Ok. The child nodes are still checked,
                // and a failing child replaces this result with ElementHasConflictingVersion.
                result = LVSDefines.VersionCheckResult.ElementHasConflictingVersionDueToBackwardCompatibility;
            }

            // Check subnodes
            if (elementVersionNode.HasChildNodes)
            {
                // Each child holds a TypeGuid and a VersionGuid and is checked recursively as a
                // dependant element, with no part name. A dependant element may fall back to the
                // stored library element version node. The loop stops at the first child whose
                // result is not Ok, so later children are never checked.
                foreach (XmlElement subNodesNode in elementVersionNode.ChildNodes)
                {
                    if (CheckElementVersionInternal(controllerTarget, subNodesNode.GetAttribute("TypeGuid"), subNodesNode.GetAttribute("VersionGuid"), true, 
                        out detailedInformationAvailable, out conflictingLdtName, out neededDisplayVersion, null, true) != LVSDefines.VersionCheckResult.Ok)
                    {
                        // get the first conflict only
                        string conflictingLdtNameTemp = subNodesNode.GetAttribute("LdtName");
                        // The detail fields are filled only when the first failing child has a
                        // non-empty LdtName and no deeper level has already filled them. A
                        // conflict found deeper in the tree therefore wins over its parent's name.
                        // A child without an LdtName still sets the result to
                        // ElementHasConflictingVersion, but leaves detailedInformationAvailable
                        // false.
                        if(false == string.IsNullOrEmpty(conflictingLdtNameTemp) && false == detailedInformationAvailable)
                        {
                            conflictingLdtName = conflictingLdtNameTemp;
                            neededDisplayVersion = subNodesNode.GetAttribute("DisplayVersion");
                            detailedInformationAvailable = true;
                        }
                        result = LVSDefines.VersionCheckResult.ElementHasConflictingVersion;
                        break;
                    }
                }
            }
            return result;
        }

        #region IPLCLibraryService Members

        public IPlcLibTargetAccess CreateTargetAccessor(IPLCInfo plc)
        {
            PlcLibServiceProvider serviceProvider = new PlcLibServiceProvider(plc, this, new DlcLocater(WorkingContext));
            return new PlcLibTargetAccessor(serviceProvider);
        }

        public LVSDefines.VersionCheckResult CheckElementVersion(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, string partname)
        {
            // An empty version guid means there is nothing to compare, so the check passes. The
            // same holds when version storage is not allowed for this controller.
            if (versionGuid == Guid.Empty)
            {
                return LVSDefines.VersionCheckResult.Ok;
            }

            if (false == m_LibraryContentService.LibraryVersionService.VersionStorageIsAllowed(controllerTarget))
            {
                return LVSDefines.VersionCheckResult.Ok;
            }

            // When no type guid is given, it is resolved from the version guid through the common
            // library info table. A version guid unknown to that table means the element does not
            // exist.
            if (typeGuid == Guid.Empty)
            {
                InternalElementNode ien;
                LcsResourceManager LCSResourceManagerInternal = this.m_LibraryContentService.LibraryVersionService.LCSResourceManager;
                if (!LCSResourceManagerInternal.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionGuid, out ien))
                {
                    return LVSDefines.VersionCheckResult.ElementDoesNotExist;
                }
                typeGuid = ien.TypeGuid;
            }

            ITargetInfoContainer plcInfo = IecplUtilities.GetTargetInfo(controllerTarget);
            IPlcVersionInfo versionInfo = plcInfo.VersionInfo;

            // The cache key combines the controller configuration type and version, the controller
            // id, the version guid and the part name, joined by "_$_". The type guid is left out
            // because it may have been resolved from the version guid above. A null part name adds
            // nothing after the last separator.
            string cacheKey = versionInfo.ConfigTypeName
                + "_$_" + versionInfo.ConfigTypeVersion 
                + "_$_" + controllerTarget.Id.ToString()
                + "_$_" + versionGuid.ToString()
                + "_$_" + partname;
            // The cache belongs to the program information of this controller and keeps the most
            // recently used entries. A result is stored only after a cache miss, and only for
            // calls that get past the early Ok returns.
            PELeastRecentlyUsedCache<string, LVSDefines.VersionCheckResult> elementVersionHT = this.m_LibraryContentService.LibraryVersionService.GetProgramInformationDataBLIfAllowed(controllerTarget).VersionCheckCache;

            LVSDefines.VersionCheckResult result;

            if (elementVersionHT.TryGetValue(cacheKey, out result))
            {
                return result;
            }

            // Only the type guid is uppercased here. CheckElementVersionInternal uppercases the
            // version guid itself before comparing.
            string typeGuidStr = typeGuid.ToString().ToUpperInvariant(); // Uppercase, guids are stored in uppercase!
            string versionGuidStr = versionGuid.ToString();

            bool detailedInformationAvailable;
            string conflictingLdtName;
            string neededDisplayVersion;
            result = CheckElementVersionInternal(controllerTarget,typeGuidStr, versionGuidStr, false,  out detailedInformationAvailable, out conflictingLdtName, out neededDisplayVersion, partname,  false);
           
            elementVersionHT.Add(cacheKey, result);
            return result;
        }

        public bool GetFirstVersionConflictOfDependantElements(ICoreObject controllerTarget, Guid typeGuid, Guid versionGuid, out string conflictingLdtName, out string neededDisplayVersion, string partname)
        {
            bool detailedInformationAvailable;
            string typeGuidStr = typeGuid.ToString().ToUpperInvariant(); // Uppercase, guids are stored in uppercase!
            string versionGuidStr = versionGuid.ToString();
            LVSDefines.VersionCheckResult result = CheckElementVersionInternal(controllerTarget, typeGuidStr, versionGuidStr, false,  out detailedInformationAvailable, out conflictingLdtName, out neededDisplayVersion, partname, false);
            // True only when a dependant element conflicts and its LdtName and DisplayVersion were
            // captured. Ok, ElementDoesNotExist, or a backward-compatible difference all give
            // false.
            if (result != LVSDefines.VersionCheckResult.ElementHasConflictingVersion)
            {
                return false;
            }
            return detailedInformationAvailable;
        }

       public ICoreObject GetPartFromPnvInstructionProxy(ICoreObject instruction, string partName, ICoreObject controllerTarget)
        {
            if (instruction == null)
            {
                throw new ArgumentNullException("instruction");
            }
            if (partName == null)
            {
                throw new ArgumentNullException("partName");
            }
            if (controllerTarget == null)
            {
                throw new ArgumentNullException("controllerTarget");
            }
            // A TRef instruction has no parts to return here, so the result is always null.
            if (instruction.IsTRef)
            {
                return null;
            }

            // No family filter is applied here, so the reference node is looked up for any
            // controller family.
            XmlNode refNode = GetReferenceNodeByName(instruction, partName, null);
            if (refNode == null)
            {
                return null;
            }
            XmlAttribute partCode = refNode.Attributes["Code"];
            XmlAttribute ownerCode = refNode.Attributes["DefinedIn"];
            string objName = partCode.Value;
            if (ownerCode == null)
            {
                // par file creation requires the PART objects as this can point directly to a Data part
                return this.GetRefObject(instruction, objName);
            }

            // "DefinedIn" is only set for DependsOn parts and the lib target is not needed for DependsOn elements,
            // this can only be called for parts owned by a library type, not for module elements!
            // We need the PART object, because the target block can be a part of a dependsOn instruction!
            ICoreObject instructionLibObj = GetLibraryTargetBlockOwnerProxyIncludingDependOn(instruction, objName);
            if (instructionLibObj == null)
            {
                return null; // Can not be proxied because is from DependsOn instruction
            }
            return GetRefObject(instructionLibObj, objName);
        }

        public ICoreObject FindLibraryElementPart(
            long interfaceModifiedId,
            string extFamily,
            string extName,
            string extProducer, 
            string extVersion,
            ICoreObject controllerTarget,
            System.Version projectVersion)
        {
            if (projectVersion == null)
            {
                throw new ArgumentNullException("projectVersion");
            }
            // The part is identified by interface and external library data only. It uses
            // BlockClass.None and Int32.MaxValue as its type and number.
            PlcLibraryPartInformation partInfo = new PlcLibraryPartInformation
                (
                    interfaceModifiedId,
                    extFamily,
                    extName,
                    extProducer,
                    extVersion,
                    BlockClass.None,
                    Int32.MaxValue
                );

            return m_LibraryContentService.FindLibraryElementPart(partInfo, controllerTarget, projectVersion);
        }

        private static string GenerateIdForPartInformation(PlcLibraryPartInformation partInfo)
        {
            // The fields are joined by tabs in this fixed order: id, family, name, producer,
            // version, type and number. GeneratePartInformationForId reads them back by position,
            // so a tab inside any text field would shift the fields that follow.
            string rmaId = partInfo.InterfaceModifiedId.ToString() + "\t" 
                + partInfo.ExtFamily + "\t" 
                + partInfo.ExtName + "\t"
                + partInfo.ExtProducer + "\t" 
                + partInfo.ExtVersion + "\t" 
                + partInfo.Type.ToString() + "\t" 
                + partInfo.Number.ToString();
            return rmaId;
        }

        private static PlcLibraryPartInformation GeneratePartInformationForId(string id)
        {
            string[] tokens = id.Split('\t');
            BlockClass t;
            // The block type is parsed without regard to case. A wrong type, a missing token or a
            // non-numeric number throws.
            if (false == Enum.TryParse(tokens[5], true, out t))
            {
                throw new BlockLogicException("error parsing '" + tokens[5] + "' as BlockClass!");
            }
            PlcLibraryPartInformation pli = new PlcLibraryPartInformation(
                Int64.Parse(tokens[0]),
                tokens[1],
                tokens[2],
                tokens[3],
                tokens[4],
                t,
                Int32.Parse(tokens[6]));
            return pli;
        }

        #endregion
    }
}
