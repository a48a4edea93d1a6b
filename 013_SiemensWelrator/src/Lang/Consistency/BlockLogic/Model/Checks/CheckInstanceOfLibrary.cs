/*
 * Checks code blocks that are linked instances of a user library instruction against the matching
 * implementation block in the project library, and reports any attribute differences. CanDo
 * accepts a block only if it is non-standard, outside the system library environment, is code
 * block data, and carries both the Lib and LinkedLibraryInstruction environment flags. Do then
 * stores the block, resolves its project-library counterpart by following IsDerivedFrom links
 * through an instruction proxy, and runs the inherited comparison. The comparison is tuned by
 * overrides in this class: IgnorePropertyOfAttributeSet excludes attributes expected to differ,
 * and the two children methods decide which missing child blocks are tolerated. Both fields are
 * shared state that Do sets before any comparison reads them.
 */
#region imports

using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.EnvironmentKind;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library;
using Siemens.Welrator.PlcLanguages.Repair;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Safety.Interfaces;

#endregion

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    /// <summary>
    /// Holds one compared pair at a time in its fields, so an instance reflects only the block
    /// passed to the most recent Do call.
    /// </summary>
    internal class CheckInstanceOfLibrary : CheckLibraryBase
    {
        /// <summary>
        /// Block under check, assigned at the start of each Do call.
        /// </summary>
        private ICoreObject m_LibraryCodeBlockInProject;
        /// <summary>
        /// Counterpart found by GetLibraryCodeBlockInProjectLib; null when no instruction proxy
        /// link leads to one.
        /// </summary>
        private ICoreObject m_LibraryCodeBlockInProjectLib;

        #region public Methods + Properties

        /// <summary>
        /// The filters run cheapest first, and any failing filter returns false at once; true only
        /// when every test passes.
        /// </summary>
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            //performance optimization: for standard blocks we do not have to check this under all circumstances
            if (splObject.TypeCategory == Category.Standard)
            {
                return false;
            }

            //this checkAndRepair is only for user's hardware configuration block libs. We can ignore our syslibs.
            if (IsSystemLibraryEnvironment(splObject))
            {
                return false;
            }


            // Matches by full type name here; IsInstanceOfLibraryType repeats the type test by
            // Type and also guards against null.
            if (!splObject.CoreObj.IsTypeOf(CodeBlockData.FullName))
            {
                return false;
            }

            return IsInstanceOfLibraryType(splObject.CoreObj);
        }

        #endregion

        #region private Methods + Properties

        /// <summary>
        /// Both flags are required: an environment with Lib but without LinkedLibraryInstruction
        /// yields false, as does a null object or one that is not CodeBlockData.
        /// </summary>
        private static bool IsInstanceOfLibraryType(ICoreObject coreObject)
        {
            if (coreObject != null && coreObject.IsTypeOf(typeof (CodeBlockData)))
            {
                var environmentType = SPLCoreObjectEnvironment.GetCoreObjectEnvironmentType(coreObject);
                if (environmentType.HasFlag(SPLCoreObjectEnvironmentType.Lib) &&
                    environmentType.HasFlag(SPLCoreObjectEnvironmentType.LinkedLibraryInstruction))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Null when the field is unset, or when GetBlockBL returns something that is not an
        /// ICodeBlock.
        /// </summary>
        private ICodeBlock LibraryCodeBlockInProject
        {
            get
            {
                return m_LibraryCodeBlockInProject != null
                    ? (m_LibraryCodeBlockInProject.GetBlockBL() as ICodeBlock)
                    : null;
            }
        }

        /// <summary>
        /// Same wrapping as LibraryCodeBlockInProject, applied to the project-library counterpart.
        /// </summary>
        private ICodeBlock LibraryCodeBlockInProjectLib
        {
            get
            {
                return m_LibraryCodeBlockInProjectLib != null
                    ? (m_LibraryCodeBlockInProjectLib.GetBlockBL() as ICodeBlock)
                    : null;
            }
        }

        /// <summary>
        /// Any NotImplementedException or InvalidOperationException from
        /// GetLibraryCodeBlockInProjectLib leaves Do uncaught, so resolution failures surface as
        /// exceptions rather than as logged check errors.
        /// </summary>
        internal override bool Do(ICoreObject libraryCodeBlockInProject, bool repair, MxCheckAndRepairLogger logger,
            ICheckConsistencyService service)
        {
            var strBuilder = new StringBuilder();
            var result = true;
            m_LibraryCodeBlockInProject = libraryCodeBlockInProject;
            // Must follow the assignment above, because the lookup reads
            // m_LibraryCodeBlockInProject.
            m_LibraryCodeBlockInProjectLib = GetLibraryCodeBlockInProjectLib();
            // The builder gathers the difference text, which is logged only when the comparison
            // returns false.
            result &= CompareCodeBlocks(strBuilder);
            if (!result)
            {
                logger.LogCheckError_DifferenceInAttributesOfLibInstanceCodeBlock(strBuilder.ToString());
            }
            return result;
        }

        /// <summary>
        /// Passes the project block first and the project-library block last; swapping them would
        /// swap which side each difference is reported against.
        /// </summary>
        protected bool CompareCodeBlocks(StringBuilder error)
        {
            return CompareCodeBlocks(m_LibraryCodeBlockInProject, error, m_LibraryCodeBlockInProjectLib);
        }

        /// <summary>
        /// True only when the block's PLC is a Plus PLC and the classifier's IsInDomain result
        /// equals the default ClassifierResult value. Reads PLC directly from
        /// LibraryCodeBlockInProject, so it relies on Do having set the field first.
        /// </summary>
        private bool LibraryCodeBlockInProjectIsSafetyBlockOnPlusPLC()
        {
            if (LibraryCodeBlockInProject.PLC.IsPlusPLC &&
                LibraryCodeBlockInProject.GetWorkingContext().GetCommonService<IClassifier>()
                    .IsInDomain(m_LibraryCodeBlockInProject) == default(ClassifierResult))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true to exclude a property from the comparison. An attribute set or property not
        /// listed falls through with false, unless the prefix rule at the end applies.
        /// </summary>
        protected override bool IgnorePropertyOfAttributeSet(string attributeSetName, string propertyName)
        {
            var ignoreIt = false;
            switch (attributeSetName)
            {
                // Identity, timing and placement attributes naturally differ between a block and
                // its library source.
                case "Siemens.Automation.ObjectFrame.ICoreAttributes":
                    switch (propertyName)
                    {
                        case "CreationTime":
                        case "DerivedFrom":
                        case "Environment":
                        case "IsCreated":
                        case "IsModified":
                        case "IsReadOnly":
                        case "IsType":
                        case "IsTypePart":
                        case "ModifiedTime":
                        case "Name":
                        case "Parent":
                        case "Password":
                        case "Target":
                            ignoreIt = true;
                            break;
                    }
                    break;
                // Checksums, protection data, backups and download data depend on each compilation
                // and location, so they are skipped.
                case "Siemens.Welrator.Lang.Model.Blocks.IExpandoInformationData":
                    switch (propertyName)
                    {
                        case "TargetFamily":
                        case "PreferablyRenumbered":
                        case "PreviousBlockNumber":
                        case "LibraryCodeblockCodeBackup":
                        case "LibraryCodeblockOptiInfoBackup":
                        case "AdditionalMAC":
                        case "LibraryCodeBlockTargetID":
                        case "LoadMemorySize":
                        case "BufferLenForCrcCalculation":
                        case "InterfaceChecksum":
                        case "Checksum":
                        case "LoadMemoryCorrectionValue":
                        case "CompilerSettings":
                        case "DownloadHistory":
                        case "BlockChecksum":
                        case "KHP_OutOfDate":
                        case "FProtection":
                        case "ProtectionSalt":
                        case "ProtectionIV":
                        case "LibraryCodeblockEncryptionKey":
                        case "LibraryCodeblockSignature":
                            ignoreIt = true;
                            break;
                        // Ignored only for a Plus-PLC block matching the classifier test;
                        // otherwise it is compared. The conditional expression yields the same
                        // value as the call itself.
                        case "IdentESLength":
                            ignoreIt = LibraryCodeBlockInProjectIsSafetyBlockOnPlusPLC()
                                ? true
                                : false;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData":
                    switch (propertyName)
                    {
                        case "CreationId":
                        case "Number":
                        case "Comment":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Automation.DomainModel.IFailSafe":
                    switch (propertyName)
                    {
                        case "FailSafeAttributes": //not related for SCL libs
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Structures.IMakeData":
                    switch (propertyName)
                    {
                        case "Level":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Automation.ObjectFrame.ICoreExpandoAttributes":
                    switch (propertyName)
                    {
                        // Keys are matched exactly as written, so some appear as fully qualified
                        // names and others as short names.
                        case "Siemens.Welrator.Lang.Model.Blocks.ICommonFingerprintData.DataStoreVersion":
                        case "Siemens.Welrator.FPlus.FEngine.HiddenFromUser":
                        case "FailSafeCrcOpti":
                        case "FailSafeCrcCode":
                        case "MAC":
                        case "Checksum":
                            //the Checksum is not identical, because the library instance does not know the correct paramterset 
                            //of its own newer version in the Project.
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.ICommonFingerprintData":
                    switch (propertyName)
                    {
                        case "DataStore":
                        case "DataVersion":
                        case "ValidState":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Structures.ITimestampData":
                    switch (propertyName)
                    {
                        case "LoadRelevantModified":
                        case "Modified":
                        case "CodeModified":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Automation.DomainModel.ILoadableObjectS7":
                    switch (propertyName)
                    {
                        case "BinaryData":
                        case "BlockNumber":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Automation.DomainModel.IUnitElementAttributes":
                    switch (propertyName)
                    {
                        case "BelongsToUnit":
                        case "ElementAccess":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.ILoadableCodeBlockData":
                    switch (propertyName)
                    {
                        case "LocalClassicDataLength":
                            ignoreIt = true;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockResultData":
                    switch (propertyName)
                    {
                        case "DownloadTime":
                            ignoreIt = true;
                            break;
                        // Conditional in the same way as IdentESLength, using the same Plus-PLC
                        // test.
                        case "LoadMemoryRequired":
                            ignoreIt = LibraryCodeBlockInProjectIsSafetyBlockOnPlusPLC()
                                ? true
                                : false;
                            break;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.ILoadablePlusCodeBlockData":
                    switch (propertyName)
                    {
                        case "CalleeListData":
                            ignoreIt = true;
                            break;
                    }
                    break;
                // Listed without properties, so every property in this set is compared, just as
                // for an unlisted set.
                case "Siemens.Automation.ObjectFrame.ICoreTextExtendedData":
                    break;
            }

            // Any attribute set whose name starts with "Siemens.Welrator.Safety" is ignored,
            // whatever the property and regardless of the result of the switch above.
            if (attributeSetName.StartsWith("Siemens.Welrator.Safety"))
            {
                ignoreIt = true;
            }

            return ignoreIt;
        }

        /// <summary>
        /// If m_LibraryCodeBlockInProject is of type ILibraryInstanceData or there's a ILibraryCoreObject from the project library found (via IsDerivedFrom),
        /// then we check for its original codeblock in the project library.
        /// </summary>
        private ICoreObject GetLibraryCodeBlockInProjectLib()
        {
            // Walks two hops: the block's IsDerivedFrom link must reach an instruction proxy,
            // whose own IsDerivedFrom link gives the implementation part resolved by
            // GetImplementationPartFromInstructionData. With neither link present, or a derived
            // object of another type, the method returns null.
            ICoreObject libraryCodeBlockInProject = null;

            var isInstanceOf = m_LibraryCodeBlockInProject.GetLinkedObject(CoreObject.IsInstanceOf);
            var isDerivedFrom = m_LibraryCodeBlockInProject.GetLinkedObject(CoreObject.IsDerivedFrom);
            // Computed before branching but used only in the instruction proxy branch.
            var importLibName = PLCLibraryUtilities.GetLibraryPartName(m_LibraryCodeBlockInProject);

            if (isInstanceOf != null)
            {
                // An IsInstanceOf link takes precedence and always throws, even if an
                // IsDerivedFrom link also exists.
                throw new NotImplementedException("can not handle 'CoreObject.IsInstanceOf'");
            }
            else if (isDerivedFrom != null)
            {
                if (isDerivedFrom.IsTypeOf(IECPLInstructionProxyData.FullName))
                {
                    var implementationPart = isDerivedFrom.GetLinkedObject(CoreObject.IsDerivedFrom);
                    libraryCodeBlockInProject = GetImplementationPartFromInstructionData(importLibName,
                        implementationPart);
                }
                else if (isDerivedFrom.IsTypeOf(IECPLLibraryTypeData.FullName))
                {
                    throw new NotImplementedException("can not handle '" + IECPLLibraryTypeData.FullName + "'");
                }
            }

            // Masks the environment to three flags and requires all of them. For example,
            // Project|CodeBlock without ProjectLib gives a masked value unequal to the full mask,
            // so it throws. A null result skips the check and is returned as is.
            if (libraryCodeBlockInProject != null &&
                (SPLCoreObjectEnvironment.GetCoreObjectEnvironmentType(libraryCodeBlockInProject) &
                 (SPLCoreObjectEnvironmentType.Project |
                  SPLCoreObjectEnvironmentType.ProjectLib |
                  SPLCoreObjectEnvironmentType.CodeBlock)) !=
                (SPLCoreObjectEnvironmentType.Project |
                 SPLCoreObjectEnvironmentType.ProjectLib |
                 SPLCoreObjectEnvironmentType.CodeBlock))
            {
                throw new InvalidOperationException("did not find the instruction part from project lib");
            }
            return libraryCodeBlockInProject;
        }

        /// <summary>
        /// Fixed labels naming the two sides of the comparison.
        /// </summary>
        protected override string PrintProject()
        {
            return "project";
        }

        protected override string PrintProjectLib()
        {
            return "project lib";
        }

        // In the Project, it is possible that unreferenced children call other children in the Project, 
        // which are not compiled in the ProjectLib because of optimisation.

        protected override bool IgnoreChildrenLibraryCodeBlockInProjectLibNamesNotInProject(
            IList<string> childrenLibraryCodeBlockInProjectLibNamesNotInProject)
        {
            // Returns false for every list, including an empty one, so no such extra child is ever
            // treated as ignorable by this override.
            return false;
        }

        // In the ProjectLib, it is possible that unreferenced helper blocks 
        // StandardCodeBlockDataBag and FBlockInfo are missing in the Project.
        protected override bool IgnoreChildrenLibraryCodeBlockInProjectNamesNotInProjectLib(
            IList<string> childrenLibraryCodeBlockInProjectNamesNotInProjectLib)
        {
            // Starts true so that an empty list counts as ignorable. Any name outside the two
            // allowed helper names sets it to false. For example, [StandardCodeBlockDataBagData,
            // FBlockInfo] gives true, while adding any third name gives false.
            var ignoreMissingChildBlock = true;
            foreach (var childName in childrenLibraryCodeBlockInProjectNamesNotInProjectLib)
            {
                // Exact, case-sensitive comparison against full type names; a name differing only
                // in namespace or case is not excused.
                if (childName != "Siemens.Welrator.Lang.Model.DataBags.StandardCodeBlockDataBagData" &&
                    childName != "Siemens.Welrator.Safety.Model.FBlockInfo")
                {
                    ignoreMissingChildBlock = false;
                }
            }

            return ignoreMissingChildBlock;
        }

        #endregion
    }
}
