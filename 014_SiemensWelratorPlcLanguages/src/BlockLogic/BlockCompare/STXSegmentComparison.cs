namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Diagnostics;
    using Siemens.Welrator.PlcLanguages.StatementTextEditor;

    /// <summary>
    /// This class is used to parse the segment from STX line by line
    /// </summary>
    [DebuggerDisplay("{GetType().ToString()} DisplayName = {DisplayName}")]
    internal class STXSegmentComparison : BaseComparison
    {
        #region Internal Properties

        /// <summary>
        /// Contains the STX Segment that is the subject of this class
        /// </summary>
        internal ISTXSegment STXSegment { get; set; }

        /// <summary>
        /// Returns the type of STX segment that is assocaited with this comparison object
        /// </summary>
        internal SegmentType SegmentType
        {
            get
            {
                return STXSegment.Type;
            }
        }

        /// <summary>
        /// Returns the reference number of the STX segment that is assocaited with this comparison object
        /// </summary>
        internal int RefId
        {
            get
            {
                return STXSegment.GetRefID();
            }
        }

        /// <summary>
        /// Gets and Sets the comparison info possibly extracted from the segment.
        /// </summary>
        internal string DisplayName { get; set; }
        #endregion // Internal Properties

        #region Constructors
        /// <summary>
        /// Constructs a new <see cref="STXSegmentComparison"/> object.
        /// </summary>
        /// <param name="stxObject"><see cref="Siemens.Welrator.PlcLanguages.StatementTextEditor.ISTXSegment"/> object</param>
        /// <param name="options">Checking preferences</param>
        public STXSegmentComparison(ISTXSegment stxObject, NameObjectCollection options)
            : base(options)
        {
            STXSegment = stxObject;
        }
        #endregion // Constructors

        #region Public Methods

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        public override IReportable SubConflictReporter
        {
            get { return new SegmentReporter(this); }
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
            get { return STXSegment.UID; }
        }

        /// <summary>
        /// Returns true if the the reason that the parent line failed a comparison can
        /// be based on the state of this object.
        /// </summary>
        public override bool HasSubConflict
        {
            get
            {
                // Despite its name, a sub-conflict is reported when the types did match. In that
                // case the failure came from the DisplayName, not from the segment kind.
                return m_TypesMatch;
            }
        }

        private bool m_TypesMatch;

        /// <summary>
        /// Returns true if the mode and named objects compare equally
        /// </summary>
        /// <param name="evaluateTo">Object to compare to</param>
        /// <param name="classicOnline">Set to true if we are in the online compare mode and we are using classic online</param>
        /// <returns>True if the segment types match and the display names are equal</returns>
        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            bool retVal = false;

            STXSegmentComparison evaluateTarget = evaluateTo as STXSegmentComparison;
            if (evaluateTarget != null)
            {
                retVal = CheckType(evaluateTarget.SegmentType);
                // The type match result is written to both objects, so each side can report it
                // afterwards.
                m_TypesMatch = evaluateTarget.m_TypesMatch = retVal;
                if (retVal)
                {
                    retVal = DisplayName == evaluateTarget.DisplayName;
                }
            }
            else
            {
                this.m_TypesMatch = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if the types are identical, or if both types are some sort of jump operand
        /// </summary>
        /// <param name="otherType">Segment type to compare to</param>
        /// <returns>True if the types are compatible</returns>
        private bool CheckType(Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType otherType)
        {
            // Label, JumpAddr and Jump are treated as one family, so a label can match a jump
            // operand.
            return SegmentType == otherType
                || ((SegmentType == Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType.Label
                        || SegmentType == Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType.JumpAddr
                        || SegmentType == Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType.Jump)
                    && (otherType == Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType.Label
                        || otherType == Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType.JumpAddr
                        || otherType == Siemens.Welrator.PlcLanguages.StatementTextEditor.SegmentType.Jump));
        }
        #endregion // Public Methods
    }
}
