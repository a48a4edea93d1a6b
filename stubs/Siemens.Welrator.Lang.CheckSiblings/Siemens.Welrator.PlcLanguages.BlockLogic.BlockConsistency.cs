// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency
{
    public partial interface IClassicBlockHeader
    {
        object LastModifiedInterface { get; set; }
    }

    /// <summary>
    /// The interface timestamp of a know-how-protected block of a classic PLC (S7-300/400): its block logic keeps the time the
    /// interface was last modified, and so does the header of its loadable binary; the two must agree. Other blocks are not
    /// looked at. (The blocks are handed in as the callers' block interfaces, read by member name.)
    /// </summary>
    public static partial class BlockInterfaceTimeStampPatcher
    {
        /// <summary>Whether the block's interface-modified timestamp agrees with its header's (true for any other block).</summary>
        public static bool CheckClassicKHPBlock(object iBlock)
        {
            IClassicBlockHeader header = ClassicKHPHeader(iBlock);
            return header == null || Equals(header.LastModifiedInterface, (object)((dynamic)iBlock).TimeStamps.InterfaceModified);
        }

        /// <summary>Sets the block's interface-modified timestamp to its header's where they differ; whether it did.</summary>
        public static bool PatchClassicKHPBlockIfNeeded(object iBlock)
        {
            if (CheckClassicKHPBlock(iBlock)) return false;
            ((dynamic)iBlock).TimeStamps.InterfaceModified = (dynamic)ClassicKHPHeader(iBlock).LastModifiedInterface;
            return true;
        }

        /// <summary>The classic header of a know-how-protected block of a classic PLC, or null for any other block.</summary>
        private static IClassicBlockHeader ClassicKHPHeader(dynamic block)
        {
            if (block == null || !(bool)block.IsKnowHowProtected || !(bool)block.PLC.IsClassicPLC) return null;
            return block.LoadableBinary as IClassicBlockHeader;
        }
    }
}
