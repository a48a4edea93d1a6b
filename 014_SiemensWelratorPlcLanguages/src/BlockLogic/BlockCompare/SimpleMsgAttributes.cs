/*
 * Builds the three message-cell arrays for a difference that is described by one fixed label.
 * Source and Target pair the respective path with that label, and Modified pairs BlocksString with
 * it. The label comes from the tag id given to the constructor and is looked up again as a
 * localized string on every read.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public class SimpleMsgAttributes : MsgAttributes
    {
        private readonly string tagId;

        private string TagString
        {
            get
            {
                // Built on each access rather than cached, so the text follows the current UI
                // language whenever the cells are read.
                return new Siemens.Automation.Basics.MultiLanguageString(tagId, typeof(Feedback)).ToString();
            }
        }

        public SimpleMsgAttributes(string sourcePath, string targetPath, string tagId)
            : base(sourcePath, targetPath)
        {
            this.tagId = tagId;
        }

        public override string[] Source
        {
            get
            {
                return new string[]{ SourcePath, TagString };
            }
        }

        public override string[] Target
        {
            get
            {
                return new string[]{ TargetPath, TagString };
            }
        }

        public override string[] Modified
        {
            get
            {
                return new string[]{ BlocksString, TagString };
            }
        }
    }
}
