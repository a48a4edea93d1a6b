/*
 * Decides whether two network comments are equivalent and records why not. Equivalent clears the
 * conflict kind, lets the base class check that both sides use the same comparison type with
 * objects present, then compares the texts. On a text mismatch it marks the Text conflict, which
 * ConflictReporter later passes to a new CommentReporter.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Comparison of a comment of a LAD/FBD network: two comments are equivalent when their texts are equal.
    /// </summary>
    internal sealed class FLGCommentComparison : FLGComparison
    {
        internal enum ConflictType
        {
            Unknown,
            Text
        }

        private ConflictType m_ConflictType;

        public FLGCommentComparison(IFLGComment comment, NameObjectCollection options)
            : base(comment, options)
        {
        }

        internal IFLGComment Comment => (IFLGComment)FLGObject;

        public override IReportable ConflictReporter => new CommentReporter(this, m_ConflictType);

        public override object UniqueIdentifier => Comment.UId;

        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            m_ConflictType = ConflictType.Unknown;
            if (!(evaluateTo is FLGCommentComparison rhs) || !base.Equivalent(evaluateTo, classicOnline))
                return false;
            if (Equals(Comment.Text, rhs.Comment.Text))
                return true;
            // Both sides get the mark, so the reporter of either comparison shows the text
            // conflict.
            m_ConflictType = rhs.m_ConflictType = ConflictType.Text;
            return false;
        }
    }
}
