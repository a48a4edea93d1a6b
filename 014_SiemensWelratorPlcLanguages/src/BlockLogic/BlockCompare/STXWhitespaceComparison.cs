namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.PlcLanguages.StatementTextEditor;

    /// <summary>
    /// This class is designed to support the comparison of STX whitespace segments across different programs
    /// </summary>
    internal sealed class STXWhitespaceComparison : BaseComparison
    {
        #region Private Member Variables

        private object m_UId;
        #endregion // Private Member Variables

        #region Public Properties

        /// <summary>
        /// Gets or sets the number of blank spaces
        /// </summary>
        internal int NumBlanks { get; set; }

        /// <summary>
        /// Gets or sets the number of carriage returns
        /// </summary>
        internal int NumCRs { get; set; }

        #endregion // Public Properties

        #region Constructors
        /// <summary>
        /// Constructs a new <see cref="STXWhitespaceComparison"/> object.
        /// </summary>
        /// <param name="segment"><see cref="Siemens.Welrator.PlcLanguages.StatementTextEditor.ISTXSegment"/> object</param>
        /// <param name="options">Checking preferences</param>
        public STXWhitespaceComparison(ISTXSegment segment, NameObjectCollection options)
            : base(options)
        {
            // The whitespace takes the UID of its own whitespace segment, even though its counts
            // are read later from the segment that follows it.
            SetUniqueIdentifier(segment.UID);
        }
        #endregion // Constructors

        #region Public Methods

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        public override IReportable SubConflictReporter
        {
            get 
            { 
                return new WhitespaceReporter(this); 
            }
        }

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        public override IReportable ConflictReporter
        {
            get
            {
                return SubConflictReporter;
            }
        }

        /// <summary>
        /// IBaseComparison Abstract Property
        /// Returns a comparison ID that is unique to this object instance.
        /// Necessary for conflict reporting mechanism.
        /// </summary>
        public override object UniqueIdentifier
        {
            get { return m_UId; }
        }

        /// <summary>
        /// IBaseComparison Abstract Property
        /// </summary>
        public override bool HasSubConflict
        {
            // Any whitespace mismatch is always reported as a sub-conflict.
            get { return true; }
        }

        /// <summary>
        /// Returns true if the number of blanks and CRs match.
        /// </summary>
        /// <param name="evaluateTo">Object to compare to</param>
        /// <param name="classicOnline">Set to true if we are in the online compare mode and we are using classic online.</param>
        /// <returns>True if the number of blanks and CRs match</returns>
        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            bool retVal = false;

            STXWhitespaceComparison stxWhitespace = evaluateTo as STXWhitespaceComparison;
            if (stxWhitespace != null)
            {
                // Counts left at their default of 0 compare equal, so whitespace missing its
                // attributes on both sides still matches.
                retVal = NumBlanks == stxWhitespace.NumBlanks
                       && NumCRs == stxWhitespace.NumCRs;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the string information exposed by this interface
        /// </summary>
        /// <returns>String information</returns>
        public override string ToString()
        {
            return base.ToString() + " : Whitespace ";
        }

        /// <summary>
        /// Sets the UniqueIdentifier for this object instance
        /// Necessary for conflict reporting mechanism.
        /// </summary>
        /// <param name="uniqueId">The unique identifier of the segment</param>
        private void SetUniqueIdentifier(object uniqueId)
        {
            m_UId = uniqueId;
        }

        #endregion // Public Methods
    }
}
