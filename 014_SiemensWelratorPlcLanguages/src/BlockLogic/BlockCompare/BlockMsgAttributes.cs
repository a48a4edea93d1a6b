/*
 * Gives SimpleMsgAttributes the ID_TAG_BLOCKCONTENT tag as the second cell of every column.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public class BlockMsgAttributes : SimpleMsgAttributes
    {
        public BlockMsgAttributes(string sourcePath, string targetPath)
            : base(sourcePath, targetPath, "ID_TAG_BLOCKCONTENT")
        {
        }
    }
}
