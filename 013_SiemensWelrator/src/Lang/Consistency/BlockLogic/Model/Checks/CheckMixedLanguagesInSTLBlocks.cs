/*
 * Verifies that a code block whose block language is STL contains only STL compile units. CanDo
 * selects STL code blocks outside library and system library contexts. Do walks the blocks linked
 * through Parent4SourceData.Sources and reports the first compile unit in another language. The
 * repair flag does not change the outcome, so the check only reports.
 */
using System;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.Upgrade;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.PlcLib;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    /// <summary>
    /// This class provides the implementation for the check ensure 
    /// that STL blocks do not include LAD/FBD/GRAPH compile units.
    /// </summary>
    public class CheckMixedLanguagesInSTLBlocks : CheckAndRepairBase
    {
        const GetLinkedObjectsFlags SourcesLinkFlags = (GetLinkedObjectsFlags)32;

        #region CheckAndRepairBase overrides

        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger,
                                  ICheckConsistencyService service) {
            var successfull = true;

            // The using block disposes the linked-object collection; a null result means no
            // sources, which counts as success.
            using (ICoreObjectCollection sources = coreObject.TryGetLinkedObjects(Parent4SourceData.Sources, SourcesLinkFlags)) {
                if (sources == null) {
                    return successfull;
                }

                // Each source is expected to carry an ICompileUnitData attribute set, whose
                // ProgrammingLanguage is compared against STL.
                foreach (ICoreObject source in sources) {
                    var compileUnitAttribute = (ICompileUnitData)source.GetAttributeSet(typeof(ICompileUnitData));

                    if (!ProgrammingLanguage.STL.Equals(compileUnitAttribute.ProgrammingLanguage)) {
                        logger.LogCheckError_CompileUnitProgrammimgLanguageIsNotSuitable();
                        successfull = false;

                        // The loop stops at the first mismatch, so at most one error is logged per
                        // block, however many units differ.
                        break;
                    }
                }
            }

            return successfull;
        }

        internal override bool CanDo(ISplObjectInfo splObject) {
            if (splObject.TypeCategory == Category.Libraries) {
                return false;
            }
            if (IsSystemLibraryEnvironment(splObject)) {
                return false;
            }
            ICoreObject coreObj = splObject.CoreObj;

            // The && short-circuits, so the block-source attribute set is read only for code
            // blocks.
            if (coreObj.IsTypeOf(typeof(CodeBlockData))
                && ProgrammingLanguage.STL.Equals(
                    ((IGeneralBlockSourceData)coreObj.GetAttributeSet(typeof(IGeneralBlockSourceData))).BlockLanguage)) {
                return true;
            }

            return false;
        }

        #endregion
    }
}
