namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Type theory like IEC Standard 61131-3 2.Ed 2003.
    /// </summary>
    public enum TypeConversionMode
    {
        /// <summary>
        /// Default mode; 0 keeps an uninitialized value on the standard mode.
        /// </summary>
        IecComptibleMode = 0, // $STANDARD, Standard (default)
        ExtendedMode = 1, // $EXTENDED, Extended
        StandardMode = IecComptibleMode,
        Default = IecComptibleMode,
        NormalMode = IecComptibleMode,
        StrictMode = IecComptibleMode,
        ZERO_CONVERSION = IecComptibleMode,
        BackwardMode = ExtendedMode,
        EnableTypeConversion = ExtendedMode,
    };
}
