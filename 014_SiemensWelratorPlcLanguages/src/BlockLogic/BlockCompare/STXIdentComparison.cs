namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
    using Siemens.Welrator.PlcLanguages.StatementTextEditor;

    /// <summary>
    /// Used to keep track of IdentManager Operands
    /// </summary>
    internal sealed class STXIdentComparison : STXSegmentComparison
    {
        #region Types

        internal enum ConflictType
        {
            Unknown,
            SymbolNameConflict,
            AbsoluteAddressConflict
        }

        #endregion // Types

        #region Private Member Variables
        /// <summary>
        /// Contains the ident comparison constructed from the STXObject
        /// </summary>
        private IIdentComparer m_IdentComparer;
        #endregion // Private Member Variables

        #region Public Properties

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        public override IReportable SubConflictReporter
        {
            // The third argument is true when symbolic names are not being checked.
            get 
            {
                //Note; Under certain cirumstances, it's not necesary to check the
                //  symbolic name because the built in conflict mechanism already does the job
                //  so in that case it return false, otherwise true
                return new IdentReporter(
                    this.IdentComparer, 
                    UniqueIdentifier, 
                    this.Options["CheckSymbolicNames"] == null 
                );
            }
        }

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        public override IReportable ConflictReporter
        {
            get
            {
                return this.SubConflictReporter;
            }
        }

        /// <summary>
        /// Returns true if the IdentComparer object is an OperandComparison,
        /// i.e. if this comparison object is necesary to convey a complete comparison
        /// of the program.
        /// </summary>
        public override bool IsChild
        {
            // Only operand comparers count as children. Other comparer kinds return false here.
            get { return this.m_IdentComparer is OperandComparison; }
        }

        /// <summary>
        /// Interface to the m_IdentComparer member.  Used to compare operands of an STX segment
        /// </summary>
        internal IIdentComparer IdentComparer
        {
            get { return m_IdentComparer; }
        }
        #endregion // Public Properties

        #region Constructors
        /// <summary>
        /// Constructs a new <see cref="STXIdentComparison"/> object.
        /// </summary>
        /// <param name="STXObject">The STX segment holding the operand</param>
        /// <param name="options">Checking preferences</param>
        /// <param name="identManager">The IdentManager used to resolve the operand</param>
        public STXIdentComparison(ISTXSegment STXObject, NameObjectCollection options, IIdentManager identManager)
            : base(STXObject, options)
        {
            // The comparer is built from the segment's reference id, using the IdentManager that
            // was current when this object was constructed.
            m_IdentComparer = 
                IdentComparisonFactory.Create(STXSegment.GetRefID(), identManager, options);
        }

        #endregion // Constructors

        #region Public Methods
        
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
        /// Returns true if the mode and named objects compare equally
        /// </summary>
        /// <param name="evaluateTo">Object to compare to</param>
        /// <param name="classicOnline">Set to true if we are in the online compare mode and we are using classic online</param>
        /// <returns>True if the objects compare equally</returns>
        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            bool retVal = false;

            STXIdentComparison evaluateTarget = evaluateTo as STXIdentComparison;
            // The base check must pass first, meaning the segment types are compatible and the
            // DisplayNames are equal, before any operand checks run.
            if (evaluateTarget != null && base.Equivalent(evaluateTo, classicOnline))
            {
                retVal = CheckSymbol(evaluateTarget.IdentComparer)
                    && CheckAbsoluteAddress(evaluateTarget.IdentComparer)
                    && CheckVersion(evaluateTarget.IdentComparer);
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if the symbols are equal or symbols aren't always checked
        /// </summary>
        /// <param name="compareTo">Ident comparer to check against</param>
        /// <returns>True if the symbols verify</returns>
        private bool CheckSymbol(IIdentComparer compareTo)
        {
            // The symbol is skipped only when "CheckSymbolicNames" is absent and the segment is
            // not a Jump. Jump symbols are always verified.
            return (Options["CheckSymbolicNames"] == null 
                        && SegmentType != StatementTextEditor.SegmentType.Jump)
                    || IdentComparer.VerifySymbol(compareTo);
        }

        /// <summary>
        /// Returns true if the absolute addrssses match, or if it doesn't matter
        /// </summary>
        /// <param name="compareTo">Ident comparer to check against</param>
        /// <returns>True if the absolute addresses verify</returns>
        private bool CheckAbsoluteAddress(IIdentComparer compareTo)
        {
            return Options["IgnoreAbsoluteAddress"] != null || IdentComparer.VerifyAbsolute(compareTo);
        }

        /// <summary>
        /// Checks the version of the comparable object and returns true if they are equivalent
        /// </summary>
        /// <param name="compareTo">Ident comparer to check against</param>
        /// <returns>True if the versions verify</returns>
        private bool CheckVersion(IIdentComparer compareTo)
        {
            // The version is always verified. No option turns this check off.
            return IdentComparer.VerifyVersion(compareTo);
        }
        #endregion // Public Methods
    }
}
