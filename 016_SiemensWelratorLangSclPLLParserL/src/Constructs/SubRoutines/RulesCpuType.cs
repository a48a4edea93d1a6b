namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Provides the rules to determine used types.
    /// </summary>
    internal class RulesCpuType
    {
        #region Properties

        /// <summary>
        /// Gets RulesMapDictionary.
        /// </summary>
        internal RulesCpuMapDictionary RulesCPUDictionary
        {
            // Returns the dictionary itself, so callers add and read entries directly in this
            // instance's dictionary.
            get { return m_RulesMapDictionary; }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Holds the dictionary for rules allocation.
        /// </summary>
        private RulesCpuMapDictionary m_RulesMapDictionary = new RulesCpuMapDictionary();

        #endregion Fields
    }
}
