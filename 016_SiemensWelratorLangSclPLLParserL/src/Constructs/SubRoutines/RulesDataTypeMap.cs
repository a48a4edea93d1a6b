/*
 * Holds two lookup tables of rule objects, one keyed by TypeClass and one by ISplType; subclasses
 * fill them in their constructors through these read-only properties.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class RulesDataTypeMap
    {
        #region Properties

        /// <summary>
        /// Gets RulesMapDictionary.
        /// </summary>
        internal RulesDataTypeMapDictionary RulesMapDictionary
        {
            get { return m_RulesMapDictionary; }
        }

        /// <summary>
        /// Used for keys given as ISplType values, such as SclTypes entries, instead of a
        /// TypeClass.
        /// </summary>
        internal RulesDataTypeMapDictionaryForSclTypes RulesMapForSclTypesDictionary
        {
            get { return m_RulesMapForSclTypesDictionary; }
        }
        #endregion Properties

        #region Fields

        /// <summary>
        /// Holds the dictionary for rules allocation.
        /// </summary>
        private RulesDataTypeMapDictionary m_RulesMapDictionary = new RulesDataTypeMapDictionary();

        private RulesDataTypeMapDictionaryForSclTypes m_RulesMapForSclTypesDictionary = new RulesDataTypeMapDictionaryForSclTypes();   
        #endregion Fields
    }
}
