/*
 * Gives SimpleMsgAttributes the ID_TAG_HEADER tag as the second cell of every column.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public class HeaderMsgAttributes : SimpleMsgAttributes
    {
        public HeaderMsgAttributes(string sourcePath, string targetPath)
            : base(sourcePath, targetPath, "ID_TAG_HEADER")
        {
        }
    }
}
