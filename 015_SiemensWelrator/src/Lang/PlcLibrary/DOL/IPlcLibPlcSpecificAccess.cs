using System.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.Infrastructure.DOLExternal.RuntimeFeatureFlag;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// This interface defines the operations that depend on the PLC,
    /// i.e., versioning, look-up...
    /// </summary>
    internal interface IPlcLibPlcSpecificAccess : IPlcLibVersionManagement
    {
        /// <summary>
        /// Resolves a type name to a version id for the requested version within the lookup
        /// context.
        /// </summary>
        PlcLibElementVersionId LookupByTypeName(LookupContext context, string typeName, LibElementVersion version);

        /// <summary>
        /// Both overloads return the version currently in use for the type; the second accepts a
        /// version id in place of a type id.
        /// </summary>
        PlcLibElementVersionId GetCurrentVersionId(PlcLibElementTypeId typeId);
        PlcLibElementVersionId GetCurrentVersionId(PlcLibElementVersionId typeId);


        /// <summary>
        /// conflictFreeSfx chooses the conflict-free variant of the block-number lookup.
        /// </summary>
        PlcLibElementVersionId GetTypeGuidByBlockTypeAndNumber(BlockClass bt, int number, bool conflictFreeSfx);

        /// <summary>
        /// Checks whether the version is supported according to the Management Data Dictionary.
        /// </summary>
        bool IsSupportedByMDD(PlcLibElementVersionId versionId);

        /// <summary>
        /// Determines the right library element from the list build by look-up.
        /// </summary>
        IIECPLObject SelectPart(List<IIECPLObject> libElements, LookupByClassicHeader criteria);

        /// <summary>
        /// Determine the type of the called organization block
        /// </summary>
        void DeterminateObLibraryNumber(LookupOrganizationBlock criteria, out IOBType obType);

        /// <summary>
        /// Builds the browsable tree for one language; by default it uses the default mnemonic and
        /// includes all sections, and a smaller section filter leaves out the other sections.
        /// </summary>
        IPlcLibInstructionTree CreateInstructionTree(ProgrammingLanguage language, Mnemonic mnemonic = Mnemonic.Default, LibTreeSection sectionFilter = LibTreeSection.All);
    }
}
