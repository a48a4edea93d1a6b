/*
 * Checks a code block in the project library against the block with the same part name in the
 * system library, using the base comparison with the labels "project lib" and "system lib". Do
 * finds the counterpart by the block's VersionId through the system-library resource manager,
 * compares the two, and logs the collected text once if anything differs. Because both child hooks
 * return false, any difference in child count is reported. A fixed list of properties, and every
 * attribute set whose name starts with Siemens.Welrator.Safety, are left out of the value
 * comparison.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.PLInternal;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using System.Collections.Generic;
    using System.Text;

    internal class CheckLibraryInProjectLib : CheckLibraryBase
    {
        /// <summary>
        /// Accepts only SPL type classification objects whose core object is a CodeBlockData in a
        /// project library environment.
        /// </summary>
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            if (splObject.TypeCategory != Category.SplTypeClassification) return false;
            if (!splObject.CoreObj.IsTypeOf(CodeBlockData.FullName)) return false;
            if (!IsProjectLibraryEnvironment(splObject)) return false;
            return true;
        }

        /// <summary>
        /// If no system-library counterpart is found, CompareCodeBlocks returns true, so the block
        /// counts as consistent and nothing is logged.
        /// </summary>
        internal override bool Do(ICoreObject libraryCodeBlockInProject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
        {
            var error = new StringBuilder();
            var consistent = true;

            var libraryCodeBlockInSystemLib = GetLibraryCodeBlockInSystemLib(libraryCodeBlockInProject);

            consistent &= CompareCodeBlocks(libraryCodeBlockInProject, error, libraryCodeBlockInSystemLib);

            if (!consistent)
            {
                logger.LogCheckError_DifferenceInAttributesOfProjectLibToSystemLibCodeBlock(error.ToString());
            }

            return consistent;
        }

        /// <summary>
        /// Looks the VersionId up first among instruction data and, if that yields null, among
        /// library type data. It then picks the part whose library part name matches the project
        /// block's, ignoring case. It returns null when either lookup finds nothing.
        /// </summary>
        private static ICoreObject GetLibraryCodeBlockInSystemLib(ICoreObject libraryCodeBlockInProject)
        {
            ICoreObject part = null;
            var ctx = libraryCodeBlockInProject.GetWorkingContext();
            var versionId = ((ICoreTypeObjectAttributes)libraryCodeBlockInProject.GetAttributeSet(typeof(ICoreTypeObjectAttributes))).VersionId;
            var origPartName = PLCLibraryUtilities.GetLibraryPartName(libraryCodeBlockInProject);

            // The resource manager is reached through the LibraryVersionService loaded by name
            // from the working context's DLC manager. The casts throw if the loaded objects have
            // other types.
            var sysLibResourceManager = (SysLibResourceManager)(object)((LibraryVersionService)ctx.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService")).LCSResourceManager.SysLibResourceManagerInternal;

            var iecplInstructionData = sysLibResourceManager.GetTypeCoreObjectFromLib(sysLibResourceManager.IecplInstructionDataQuery, versionId);

            if (iecplInstructionData == null)
            {
                iecplInstructionData = sysLibResourceManager.GetTypeCoreObjectFromLib(sysLibResourceManager.IecplLibraryTypeDataQuery, versionId);
            }

            if (iecplInstructionData != null)
            {
                part = GetImplementationPartFromInstructionData(origPartName, iecplInstructionData);
            }

            return part;
        }

        /// <summary>
        /// Switches on the full attribute set name, and within a matched set skips only the listed
        /// property names, compared exactly. Example: in ICoreAttributes, Author is skipped, while
        /// any property not listed there is compared.
        /// </summary>
        protected override bool IgnorePropertyOfAttributeSet(string attributeSetName, string propertyName)
        {
            bool rc = false;

            switch (attributeSetName)
            {
                case "Siemens.Automation.ObjectFrame.ICoreAttributes":
                    if (propertyName == "CreationTime" || propertyName == "ModifiedTime" ||
                        propertyName == "Password" ||
                        propertyName == "Author" ||
                        propertyName == "IsCreated" || propertyName == "IsModified")
                    {
                        rc = true;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData":
                    if (propertyName == "CreationId")
                    {
                        rc = true;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.ICommonFingerprintData":
                    if (propertyName == "DataStore" || propertyName == "DataVersion")
                    {
                        rc = true;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.IExpandoInformationData":
                    if (propertyName == "ProtectionSalt" ||
                        propertyName == "ProtectionIV" ||
                        propertyName == "LibraryCodeblockEncryptionKey" ||
                        propertyName == "LibraryCodeblockSignature")
                    {
                        rc = true;
                    }
                    break;
                case "Siemens.Welrator.Lang.Model.Blocks.ICompileUnitData":
                    if (propertyName == "Data")
                    {
                        rc = true;
                    }
                    break;
                // In this set the property name is matched as a full dotted name, not a short one.
                case "Siemens.Automation.ObjectFrame.ICoreExpandoAttributes":
                    if (propertyName == "Siemens.Welrator.Lang.Model.Blocks.ICommonFingerprintData.DataStoreVersion")
                    {
                        rc = true;
                    }
                    break;
                default:
                    // Attribute sets not named above are skipped as a whole when their name has
                    // this prefix. StartsWith without a comparison argument is culture-sensitive
                    // and case-sensitive.
                    if (attributeSetName.StartsWith("Siemens.Welrator.Safety"))
                    {
                        rc = true;
                    }
                    break;
            }

            return rc;
        }

        protected override string PrintProject()
        {
            return "project lib";
        }

        protected override string PrintProjectLib()
        {
            return "system lib";
        }

        protected override bool IgnoreChildrenLibraryCodeBlockInProjectLibNamesNotInProject(IList<string> childrenLibraryCodeBlockInProjectLibNamesNotInProject)
        {
            return false;
        }

        protected override bool IgnoreChildrenLibraryCodeBlockInProjectNamesNotInProjectLib(IList<string> childrenLibraryCodeBlockInProjectNamesNotInProjectLib)
        {
            return false;
        }
    }
}
