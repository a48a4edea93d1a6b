namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Source code mnemonic like english or german.
    /// </summary>
    public enum Mnemonic
    {
        /// <summary>
        /// Default; values are fixed because they may be stored.
        /// </summary>
        EnglishMnemonic = 0, // $ENGLISH, English (default)
        GermanMnemonic = 1, // $$GERMAN, Deutsch
    };
}
