using System;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// A segment comparison that also checks the segment's text.
    /// </summary>
    internal sealed class STXCommentComparison : STXSegmentComparison
    {
        /// <summary>
        /// Gets or sets the comment
        /// </summary>
        /// <value>comment</value>
        internal string Comment { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="STXCommentComparison"/> class.
        /// </summary>
        /// <param name="stxObject">STX Object</param>
        /// <param name="options">options</param>
        /// <param name="dictionaryId">id on symbol dictionary</param>
        /// <param name="commentDictionary">comment dictionary of an FLG</param>
        public STXCommentComparison(StatementTextEditor.ISTXSegment stxObject, Automation.Basics.NameObjectCollection options, int dictionaryId, IElementCommentDictionary commentDictionary)
          : base(stxObject, options)
        {
            // The segment's ToString value is the compared text, captured once at construction.
            // The dictionary id and comment dictionary are not used here.
            Comment = stxObject.ToString();
        }

        /// <summary>
        /// Gets the sub conflict reporter.
        /// </summary>
        /// <value>The sub conflict reporter.</value>
        public override IReportable SubConflictReporter
        {
            get
            {
                // A new reporter is returned on every read, so pairings are not kept between
                // reads.
                return new SegmentReporter(this);
            }
        }

        /// <summary>
        /// Checks if the both comment elements are equal
        /// </summary>
        /// <param name="evaluateTo">element to that the comment element is checked to</param>
        /// <param name="classicOnline">True for "classic online compare" mode. In this mode the comparison is done like before V15 (except dormant attribute is used like in divergent)</param>
        /// <returns>true if equal </returns>
        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            STXCommentComparison evaluateToSTX = evaluateTo as STXCommentComparison;

            // Both sides must be comment comparisons; the base check runs before the text is
            // compared with ordinal string equality.
            return evaluateToSTX != null && base.Equivalent(evaluateTo, classicOnline) && Comment == evaluateToSTX.Comment;
        }
    }
}
