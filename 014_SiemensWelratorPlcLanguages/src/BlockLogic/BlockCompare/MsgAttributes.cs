/*
 * Abstract base that stores a source and a target path and builds localized helper strings from
 * them, while derived classes supply the Source, Target and Modified string arrays. The protected
 * constructor sets both paths, but subclasses can still change them through the protected setters.
 * BlocksString and UnknownString build a new MultiLanguageString on every read, using resource
 * keys resolved against the Feedback type, so they reflect the paths as they are at the time of
 * the read.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using Siemens.Automation.Basics;

    public abstract class MsgAttributes
    {
        #region Constructors

        protected MsgAttributes(string sourcePath, string targetPath)
        {
            this.SourcePath = sourcePath;
            this.TargetPath = targetPath;
        }

        #endregion

        #region Properties

        protected string SourcePath
        {
            get;
            set;
        }

        protected string TargetPath
        {
            get;
            set;
        }

        protected string BlocksString
        {
            get
            {
                // Both paths are passed to the resource text with its key, source first and then
                // target, and null paths are passed on unchanged.
                return new MultiLanguageString("ID_TAG_BLOCKS", typeof(Feedback), this.SourcePath, this.TargetPath).ToString();
            }
        }

        protected string UnknownString
        {
            get
            {
                return new MultiLanguageString("ID_TAG_UNKNOWN", typeof(Feedback)).ToString();
            }
        }

        public abstract string[] Source
        {
            get;
        }

        public abstract string[] Target
        {
            get;
        }

        public abstract string[] Modified
        {
            get;
        }

        #endregion
    }
}
