namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Provides the rules to determine used types.
    /// </summary>
    internal class RulesSectionTypeMap
    {
        #region Properties

        /// <summary>
        /// Gets RulesMapDictionary.
        /// </summary>
        internal RulesSectionInfoTypeMapDictionary RulesMapDictionary
        {
            // Returns the dictionary itself, so callers add and read entries directly; the section
            // types are the keys.
            get { return m_RulesMapDictionary; }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Holds the dictionary for rules allocation.
        /// </summary>
        private RulesSectionInfoTypeMapDictionary m_RulesMapDictionary = new RulesSectionInfoTypeMapDictionary();

        #endregion Fields
    }
}
