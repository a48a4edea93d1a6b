using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// This class contains all the settings by which SCL can be configured.
    /// </summary>
    public interface IParserOption
    {
        /// <summary>
        /// Settable at run time, unlike most options here, which are read-only.
        /// </summary>
        bool ProcedureExist { get; set; }

        /// <summary>
        /// I/P Based on the parameter 'true' or 'false' the parser stops or proceed in case of parsing exception
        /// O/P Return true if parser breaks out in case of any parsing exception, false otherwise
        /// </summary>
        bool EnableTrace { get; }

        /// <summary>
        /// I/P None
        /// O/P Default minimum string length
        /// </summary>
        uint StrDefaultLength { get; }

        /// <summary>
        /// I/P None
        /// O/P Returns the default processor class value('S7-300/400' or 'S7-1200' or 'S7-1500SL' or 'S7-1500R/H' or 'S7-1500HC')
        /// </summary>
        TargetCpu CurrentCpu { get; }

        /// <summary>
        /// I/P None
        /// O/P Returns the default language mnemonics('English' or 'German')
        /// </summary>
        Mnemonic CurrentMnemonic { get; }

        /// <summary>
        /// I/P None
        /// O/P Returns the type compatibility settings($Standard or $Extended)
        /// </summary>
        TypeConversionMode CurrentTypeConversionMode { get; }

        /// <summary>
        /// I/P None
        /// O/P Returns the bool flag to signify that ArrayBoundaryCheck code has to be inserted or not
        /// </summary>
        bool IsArrayBoundaryCheckRequired { get; }


        /// <summary>
        /// Kind of parser interface call being executed
        /// </summary>
        ParserInterfaceCallType ParserInterfaceCallType { get; set; }

        /// <summary>
        /// Passed on to lookups as isNotInTransaction, which decides whether a missing variable
        /// raises an error.
        /// </summary>
        bool NotInTransaction { get; set; }

        /// <summary>
        /// The Arithmetic data types values range
        /// </summary>
        ISplType ArithmeticMax { get; }

        /// <summary>
        /// The Logical data types values range
        /// </summary>
        ISplType LogicalMax { get; }
        /// <summary>
        /// Counterpart of ArithmeticMax and LogicalMax for unsigned types.
        /// </summary>
        ISplType UNSignedMax { get; }

        /// <summary>
        /// Save the project/user code page for string conversion
        /// </summary>
        int ProjectCodePage { get; }

        /// <summary>
        /// Store the current block details
        /// </summary>
        ISymbol SelfBlockV2 { get; set; }

        /// <summary>
        /// These read-only flags describe the block and target; together with CurrentCpu and
        /// CurrentLanguageLevel they match the inputs of ITypeDatabase.CreateSclTypeList.
        /// </summary>
        bool OptimizedBlock { get; }
        bool IsPLC1200V41OrHigher { get; }
        bool IsCodedFBlock { get; }
        bool IsLibMode { get; }
        LanguageLevel CurrentLanguageLevel { get; }
        bool IsFailSafePlc { get; }
        /// <summary>
        /// Held as an int, not an enum.
        /// </summary>
        int BlockLanguage { get; }
        /// <summary>
        /// Default value of the pragma_language_ignore is $On.Since this was V15 and higher only feature.
        /// this is not effecting others.Since this interface is used for all the versions
        /// </summary>
        int IgnoreOn { get; }

        /// <summary>
        /// Separate from CurrentLanguageLevel; see ESLanguageLevel.
        /// </summary>
        ESLanguageLevel CurrentESLanguageLevel { get; }

        // A flag which will be true in case if Native compile code is calling compiler from D4
        bool IsCompileCall { get; }

        /// <summary>
        /// List of compilation units.
        /// Semantic errors are not to be reported for the nodes belonging
        /// to the compilation unit.
        /// .
        /// </summary>
        Dictionary<int, ProcedureState> ProcedureList { get; }

        bool IsV15AndHigherVersion { get; }
    }
}
