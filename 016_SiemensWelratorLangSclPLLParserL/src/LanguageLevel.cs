using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Language Level which has influence in syntax (grammar rules) and semantic (pipeline steps).
    /// </summary>
    public enum LanguageLevel
    {
        /// <summary>
        /// Gap at 4: there is no level with that value, so do not iterate these as if they were
        /// contiguous.
        /// </summary>
        LangLevel0 = 0,
        LangLevel1 = 1,
        LangLevel2 = 2,
        LangLevel3 = 3,
        LangLevel5 = 5,
        LangLevel6 = 6,
        WELRATOR_V01 = LangLevel1,
        SCL4 = 4,
        LL_V4 = 4,
        Level5 = LangLevel5,
        Level6 = LangLevel6,
    };
}
