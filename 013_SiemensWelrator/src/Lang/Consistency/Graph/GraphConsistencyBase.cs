using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;

namespace Siemens.Welrator.Lang.Consistency.Graph
{
    /// <summary>
    /// Abstract DLC of GRAPH based on BaseConsistencyProviderDlc
    /// </summary>
    public abstract class GraphConsistencyBase : BaseConsistencyProviderDlc
    {
        private const string c_ComponentIdentifier = "GRAPH";
        private const string c_ComponentShortId = "GR";

        /// <summary>
        /// Constructor of GraphConsistencyBase
        /// </summary>
        protected GraphConsistencyBase()
        {
            ComponentIdentifier = c_ComponentIdentifier;
            ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Load DLC and pass the DLC as a GraphCheckAndRepairAdapter instance.
        /// </summary>
        protected IGraphSplConsistencyAdapter GetGraphSplConsistencyAdapter()
        {
            // The adapter is loaded by name on each call, and the cast throws if the loaded DLC is
            // not an IGraphSplConsistencyAdapter.
            return (IGraphSplConsistencyAdapter)WorkingContext.DlcManager
                .Load("GraphBlockLogic.SplConsistencyAdapter");
        }

        /// <summary>
        /// Determine whether the given core object is a GRAPH code block.
        /// </summary>
        internal bool IsGraphBlock(ICoreObject coreObject)
        {
            // Passing false here tolerates a missing attribute set, which returns false below
            // instead of throwing.
            IGeneralBlockSourceData sourceData = coreObject.GetAttributeSet<IGeneralBlockSourceData>(false);
            if (sourceData == null)
            {
                return false;
            }

            // Language 310 is accepted alongside GRAPH.
            if (sourceData.BlockLanguage != ProgrammingLanguage.GRAPH
                && sourceData.BlockLanguage != (ProgrammingLanguage)310)
            {
                return false;
            }

            // The block logic must also report support; the cast assumes the business-logic block
            // is an ICodeBlock.
            if (!BlockLogicExtension.IsSupported((ICodeBlock)IecplUtilities.GetBusinessLogicBlock(coreObject), true))
            {
                return false;
            }
            return true;
        }
    }
}
