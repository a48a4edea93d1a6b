// Stand-in for the sibling block compile support (the compiler's call patching): a code block's calls as its data states them, renumbered when the blocks they call get new numbers.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>The blocks' compile support: it makes the call patcher of a code block.</summary>
    public sealed class StandInBlockCompileSupport : Siemens.Automation.ReleaseManagement.GlobalizationUtilities.IBlockCompileSupport, Siemens.Welrator.Lang.DTypes.ICallPatcherFactory
    {
        public ICallPatcher CreateCallPatcher(object codeBlock) { return new StandInCallPatcher(((Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject)codeBlock).CoreObject); }
    }

    /// <summary>The calls a code block's code makes, as its data states them (its expando "Calls": the called blocks' class and number, e.g. "FC10 FB3").</summary>
    public sealed class StandInCallPatcher : ICallPatcher
    {
        private const string CallsAttribute = "Calls";
        private readonly ICoreObject m_Block;

        public StandInCallPatcher(ICoreObject block) { m_Block = block; }

        private List<string> Calls { get { return (m_Block.GetExpandoAttribute<string>(CallsAttribute) ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).ToList(); } }

        public IList<BlockInfo> GetCalledBlocks()
        {
            return Calls.Where(c => c.StartsWith("FB") || c.StartsWith("FC"))
                .Select(c => new BlockInfo { BlockType = c.StartsWith("FB") ? BlockClass.Fb : BlockClass.Fc, BlockNumber = ushort.Parse(c.Substring(2)) }).ToList();
        }

        /// <summary>The calls of the block's callee class with the old number call the new number.</summary>
        public void PatchCall(CallUpdateInfo callUpdate)
        {
            string prefix = callUpdate.CalleeBlockType == TypeClass.Fb ? "FB" : "FC";
            string old = prefix + callUpdate.OldCalleeNumber;
            m_Block.SetExpandoAttribute(CallsAttribute, string.Join(" ", Calls.Select(c => c == old ? prefix + (ushort)callUpdate.NewCalleeNumber : c)));
        }
    }
}
