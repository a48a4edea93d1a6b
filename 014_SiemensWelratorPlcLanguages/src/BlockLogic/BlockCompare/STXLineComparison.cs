namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.PlcLanguages.StatementTextEditor;

    /// <summary>
    /// This class compares an STX Line
    /// </summary>
    [DebuggerDisplay("{GetType().ToString()} ChildrenCount = {m_Children.Count} Line = {(m_Line == null) ? string.Empty : m_Line.ToString()}")]
    internal sealed class STXLineComparison : BaseComparison
    {
        #region Private Member Variables

        /// <summary>
        /// Contains a list of IBaseComparison whitespace objects
        /// </summary>
        private List<IBaseComparison> m_Whitespace;

        /// <summary>
        /// Contains a BaseComparison object that is the first child comparison object to fail a
        /// comparison operation in the Equivalent method
        /// </summary>
        private IBaseComparison m_ConflictingChild;

        /// <summary>
        /// Contains true if the comparison failed because this line was missing one or more components
        /// </summary>
        private bool m_HasMissingChild;
        #endregion // Private Member Variables

        #region Internal Properties

        /// <summary>
        /// Gets released in clean up.
        /// </summary>
        internal ISTXLine STXLine { get; set; }

        /// <summary>
        /// Property that is true if the list m_Children is empty
        /// </summary>
        internal bool IsEmpty { get { return m_Children.Count == 0; } }

        #endregion // Internal Properties

        #region Private Properties

        /// <summary>
        /// Contains a list of IBaseComparison objects that are present in this line.
        /// </summary>
        private List<IBaseComparison> m_Children = new List<IBaseComparison>();

        #endregion // Private Properties

        #region Constructors
        /// <summary>
        /// Constructs a new <see cref="STXLineComparison"/> object.
        /// </summary>
        /// <param name="stxLine"><see cref="Siemens.Welrator.PlcLanguages.StatementTextEditor.ISTXLine"/> object</param>
        /// <param name="options">Checking preferences</param>
        public STXLineComparison(ISTXLine stxLine, NameObjectCollection options)
            : base(options)
        {
            STXLine = stxLine;

            // The whitespace list exists only when "CheckWhitespace" is set. AddWhitespace and
            // CheckWhitespace both depend on that.
            if (options["CheckWhitespace"] != null)
            {
                m_Whitespace = new List<IBaseComparison>();
            }
        }
        #endregion // Constructors

        #region Public Methods
        /// <summary>
        /// Property - Returns the index of the line object
        /// </summary>
        public override object UniqueIdentifier
        {
            get
            {
                object uniqueIdentifier;

                // A line's identity is taken from its first child so that it stays stable when the
                // line object itself is rebuilt. A line with no children falls back to the line's
                // own UID.
                if (m_Children.Count > 0)
                {
                    uniqueIdentifier = this.m_Children[0].UniqueIdentifier;
                }
                else
                {
                    uniqueIdentifier = STXLine.UID;
                }

                return uniqueIdentifier;
            }
        }

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        public override IReportable SubConflictReporter
        {
            get
            {
                IReportable reportable = null;

                // When the conflict is a missing child, the report comes from the first child's
                // ConflictReporter rather than from the conflicting child.
                if (!m_HasMissingChild && m_ConflictingChild != null)
                {
                    reportable = m_ConflictingChild.SubConflictReporter;
                }

                if (reportable == null && m_Children.Count > 0)
                {
                    reportable = m_Children[0].ConflictReporter;
                }

                return reportable;
            }
        }

        /// <summary>
        /// Returns true if the line has sub-conflicts per the definition of the 
        /// IBaseComparison interface.  If true then the highlight color should be different
        /// to indicate when a line has a sub-conflict.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInExceptionClauses", Justification = "Dangerous exceptions are unavoidable.")]
        public override bool HasSubConflict
        {
            get 
            { 
                return m_HasMissingChild 
                    || (m_ConflictingChild != null && m_ConflictingChild.HasSubConflict); 
            }
        }

        /// <summary>
        /// Returns true if the line has a minor conflict per the definition of the
        /// IBaseComparison interface.  If true then the highlight color should be
        /// different to indicate that a minor comparison problem exists.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInExceptionClauses", Justification = "Dangerous exceptions are unavoidable.")]
        public override bool IsMinorConflict
        {
            get 
            {
                // This is intentionally the same test as HasSubConflict.
                return m_HasMissingChild 
                    || (m_ConflictingChild != null && m_ConflictingChild.HasSubConflict);
            }
        }

        /// <summary>
        /// Returns the user reportable conflict
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInExceptionClauses", Justification = "Dangerous exceptions are unavoidable.")]
        public override IReportable ConflictReporter
        {
            get
            {
                return m_Children.Count > 0 ? m_Children[0].ConflictReporter : SubConflictReporter;
            }
        }

        /// <summary>
        ///  Returns true if all the subordinate sequence points compare equally to the sequence points in the 
        ///  source object.
        /// </summary>
        /// <param name="evaluateTo">Object to compare to</param>
        /// <param name="classicOnline">Set to true if we are in the online compare mode and we are using classic online</param>
        /// <returns>Returns true if the objects compare equally</returns>
        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            STXLineComparison otherLine = evaluateTo as STXLineComparison;
            // State is cleared on both sides before comparing, so conflict flags left by an
            // earlier comparison never leak into this result.
            ClearStateInformation();
            if (otherLine == null)
            {
                return false;
            }

            otherLine.ClearStateInformation();

            return VerifySubparts(otherLine);
        }

        /// <summary>
        /// Adds a child comparison object to this line
        /// </summary>
        public override bool AddChild(IBaseComparison comparison)
        {
            m_Children.Add(comparison);
            return true;
        }

        /// <summary>
        /// Allows the caller to add a whitespace comparison object to this line
        /// </summary>
        /// <param name="whitespace">Instantiated comparison object</param>
        public void AddWhitespace(STXWhitespaceComparison whitespace)
        {
            m_Whitespace.Add(whitespace);
        }

        /// <summary>
        /// Verifies that both cells contain identical sets and quantities of child objects (STX objects), and that
        /// child objects compare identically.
        /// </summary>
        /// <param name="evaluateTo">Objected to verify against</param>
        /// <returns>True if objects verify.</returns>
        private bool VerifySubparts(STXLineComparison evaluateTo)
        {
            // Children are checked before whitespace, and whitespace is checked only if the
            // children match. The first failure sets the conflict state.
            bool retVal = VerifyList(m_Children, evaluateTo.m_Children, evaluateTo);
            return retVal && CheckWhitespace(evaluateTo);
        }

        /// <summary>
        /// Evaluates whitespace if the option was selected
        /// </summary>
        /// <param name="evaluateTo">Comparison target object</param>
        /// <returns>True if verification succeeds or not checking whitespace</returns>
        private bool CheckWhitespace(STXLineComparison evaluateTo)
        {
            return this.Options["CheckWhitespace"] == null || VerifyList(m_Whitespace, evaluateTo.m_Whitespace, evaluateTo);
        }

        /// <summary>
        /// Verify a list
        /// </summary>
        /// <param name="lhs">Object to evaluate</param>
        /// <param name="rhs">Object to evaluate against</param>
        /// <param name="evaluateTo">The STXLineComparison object to which this to be evaluated</param>
        /// <returns>True if both objects evaluate identically</returns>
        private bool VerifyList(IList<IBaseComparison> lhs, IList<IBaseComparison> rhs, STXLineComparison evaluateTo)
        {
            // The lists are compared element by element. This does not work if the RHS STX contains additional
            // lines on first level, but this situation occurs only for comments at the moment.
            bool retVal = true;
            // Elements are compared by position and the first mismatch stops the loop. For
            // example, with lhs [a,b] and rhs [a,c], the conflict is b on this side and c on the
            // other.
            for (int i = 0; i < lhs.Count; i++)
            {
                if (i < rhs.Count)
                {
                    if (lhs[i].Equivalent(rhs[i], false) == false)
                    {
                        m_ConflictingChild = lhs[i];
                        evaluateTo.m_ConflictingChild = rhs[i];
                        retVal = false;
                        break;
                    }
                }
                else
                {
                    retVal = false;
                    m_HasMissingChild = evaluateTo.m_HasMissingChild = true;
                    m_ConflictingChild = lhs[i];
                    break;
                }
            }

            // The right side is longer. For example, with lhs [a] and rhs [a,b], the extra b
            // becomes the other side's conflicting child and both sides are marked as missing a
            // child.
            if (retVal && lhs.Count < rhs.Count)
            {
                retVal = false;
                m_HasMissingChild = evaluateTo.m_HasMissingChild = true;
                evaluateTo.m_ConflictingChild = rhs[lhs.Count];
            }

            return retVal;
        }

        /// <summary>
        /// Clears state information from the compare.
        /// </summary>
        private void ClearStateInformation()
        {
            this.m_HasMissingChild = false;
            this.m_ConflictingChild = null;
        }
        #endregion // Public Methods
    }
}
