/*
 * Collects the settings a parser run reads, such as target CPU, integer type limits, mnemonic set,
 * conversion mode, language levels, block flags and default string length, and exposes them mostly
 * through getters. One constructor takes an IPLLInfo and the other takes a bare context
 * dictionary. The IPLLInfo path first copies its own flags and levels, then runs the dictionary
 * path on its ContextInfo, so any key present there overwrites a value just copied. Inside the
 * dictionary path the block flags are read before the CPU, because the 1200 branch picks its type
 * limits from those flags. A key that is left out keeps the field initializer or the value already
 * set.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.API.TypeSystem;
using System.Text;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Class representing parser options
    /// </summary>
    public class ParserOption : IDisposable, IParserOption
    {
        /// <summary>
        /// One value shared by every instance and returned by IgnoreOn.
        /// </summary>
        public static readonly int IGNORE_VALUE = 4;

        //To detect redundant calls
        private bool m_IsDisposed = false;

        private bool m_EnableTrace = false;
        private TargetCpu m_CurrentCpu;
        private Mnemonic m_CurrentMnemonic;
        private ParserInterfaceCallType m_ParserInterfaceCallType;
        private bool m_NotInTransaction;
        private LanguageLevel m_LanguageLevel;
        /// <summary>
        /// Kept when the context has no IECCheck key.
        /// </summary>
        private TypeConversionMode m_CurrentTypeConversionMode = TypeConversionMode.ExtendedMode;
        /// <summary>
        /// Nothing in this class assigns it, so IsArrayBoundaryCheckRequired reports true for every
        /// instance.
        /// </summary>
        private bool m_IsArrayBoundaryCheckRequired = true;
        private int m_ProjectCodePage;
        /// <summary>
        /// Stays 254 unless DefStringLen is given. That value goes through Convert.ToUInt16, so it
        /// is limited to 0..65535 even though the field is a uint.
        /// </summary>
        private uint m_StrDefaultLength = 254;
        /// <summary>
        /// V13 survives only through the parameterless constructor, or the dictionary constructor
        /// without CurrentESLanguageLevel. The IPLLInfo path always replaces it through
        /// IntializeESLanguageLevel.
        /// </summary>
        private ESLanguageLevel m_EsLanguageLevel = ESLanguageLevel.V13;

        /// <summary>
        /// These three defaults (UDInt, DInt, DWord) last only through the parameterless
        /// constructor, because both other constructors reach IntializeCurrentCPU, which assigns
        /// all three in every branch. The 300_400 and default branches set the unsigned limit to
        /// Undef rather than UDInt.
        /// </summary>
        private ISplType m_UNsignedMax = LegacyCommonTypesSupport.CommonTypes.UDInt;
        private ISplType m_ArithmeticMax = LegacyCommonTypesSupport.CommonTypes.DInt;
        private ISplType m_LogicalMax = LegacyCommonTypesSupport.CommonTypes.DWord;

        /// <summary>
        /// Filled from IPLLInfo.SelfBlock or later through SelfBlockV2; it stays null when neither
        /// happens.
        /// </summary>
        private ISymbol m_SelfBlock;

        //XML info
        private bool m_OptimizedBlock;

        private bool m_IsPLC1200V41OrHigher;


        //this is for coded Fb block
        private bool m_IsCodedFBlock = false;
        //this is for LIB Functions
        private bool m_IsLibMode = false;

        private bool m_IsCompileCall = false;

        private bool m_IsFailSafePlc = false;

        //XML BlockLanguageId
        private int m_BlockLanguage = 4;

        /// <summary>
        /// Written only through the ProcedureExist setter; no method in this class reads it.
        /// </summary>
        private bool m_ProcedureExist;

        //Maintain list of Prodcedures defined in block and the statements which are accesing those procedures
        private Dictionary<int, ProcedureState> m_ProcedureList = new Dictionary<int, ProcedureState>();

        /// <summary>
        /// No member here assigns it, so IsV15AndHigherVersion returns true.
        /// </summary>
        private bool m_IsV15AndHigherVersion = true;

        /// <summary>
        /// Default Ctor
        /// </summary>
        public ParserOption()
        {
        }

        /// <summary>
        /// Param Ctor
        /// </summary>
        /// <param name="identCache"></param>
        public ParserOption(IPLLInfo identCache)
        {
            // identCache must not be null, since its members are read directly and a null
            // reference throws.
            IntializeParserOptions(identCache);
        }

        /// <summary>
        /// param Ctor
        /// </summary>
        /// <param name="contextInfo"></param>
        public ParserOption(Dictionary<string, object> contextInfo)
        {
            // contextInfo must hold a CPU key; every other key is optional. CurrentLanguageLevel
            // is never set on this path and keeps the default enum value.
            IntializeParserOptions(contextInfo);
        }

        public bool ProcedureExist
        {
            get { return m_ProcedureExist; }
            set { m_ProcedureExist = value; }
        }

        /// <summary>
        /// Field representing EnableTrace flag
        /// </summary>
        public bool EnableTrace
        {
            get { return m_EnableTrace; }
        }

        /// <summary>
        /// Field representing default string length
        /// </summary>
        public uint StrDefaultLength
        {
            get { return m_StrDefaultLength; }
        }

        /// <summary>
        /// Field representing selected target processor
        /// </summary>
        public TargetCpu CurrentCpu
        {
            get { return m_CurrentCpu; }
        }

        /// <summary>
        /// Field representing usage of German/English Mnemonic
        /// </summary>
        public Mnemonic CurrentMnemonic
        {
            get { return m_CurrentMnemonic; }
        }

        /// <summary>
        /// Field representing Type conversion mode
        /// </summary>
        public TypeConversionMode CurrentTypeConversionMode
        {
            get { return m_CurrentTypeConversionMode; }
        }

        /// <summary>
        /// Field representing whether a array boudary check is required
        /// </summary>
        public bool IsArrayBoundaryCheckRequired
        {
            get { return m_IsArrayBoundaryCheckRequired; }
        }

        /// <summary>
        /// Field representing the type of call
        /// </summary>
        public ParserInterfaceCallType ParserInterfaceCallType
        {
            get { return m_ParserInterfaceCallType; }
            // Unlike most options, this can be changed after construction.
            set { m_ParserInterfaceCallType = value; }
        }

        /// <summary>
        /// Property representing whether the parser is running in transaction.
        /// </summary>
        public bool NotInTransaction
        {
            get { return m_NotInTransaction; }
            set { m_NotInTransaction = value; }
        }

        /// <summary>
        /// maximum allowed arithmetic type
        /// </summary>
        public ISplType ArithmeticMax
        {
            get { return m_ArithmeticMax; }
        }

        /// <summary>
        /// maximum allowed DWORD type
        /// </summary>
        public ISplType LogicalMax
        {
            get { return m_LogicalMax; }
        }

        /// <summary>
        /// Holds Undef for 300_400 and unrecognised CPU strings, UDInt or ULInt for 1200, and ULInt
        /// for 1500.
        /// </summary>
        public ISplType UNSignedMax
        {
            get { return m_UNsignedMax; }
        }

        /// <summary>
        /// project encoding
        /// </summary>
        public int ProjectCodePage
        {
            get { return m_ProjectCodePage; }
        }

        /// <summary>
        /// type of the SelfBlock (FB or FC) or null
        /// </summary>
        public ISymbol SelfBlockV2
        {
            get { return m_SelfBlock; }
            set { m_SelfBlock = value; }
        }

        /// <summary>
        /// true if it is a block with symbol-only addressing (flag 'optimized' in XML)
        /// </summary>
        public bool OptimizedBlock
        {
            get { return m_OptimizedBlock; }
        }

        /// <summary>
        /// A field to represent whether block is 1200V41 or Higher
        /// </summary>
        public bool IsPLC1200V41OrHigher
        {
            get { return m_IsPLC1200V41OrHigher; }
        }


        /// <summary>
        /// Field representing whether block is Coded Fblock or not
        /// </summary>
        public bool IsCodedFBlock
        {
            get { return m_IsCodedFBlock; }
        }

        public bool IsLibMode
        {
            get { return m_IsLibMode; }
        }
        /// <summary>
        /// Returns Language Level
        /// </summary>
        public LanguageLevel CurrentLanguageLevel
        {
            get { return m_LanguageLevel; }
        }

        public bool IsFailSafePlc
        {
            get { return m_IsFailSafePlc; }
        }

        /// <summary>
        /// Field representing block language as defined in 
        /// PLSim.Compiler.TypeInfo.ProgStruct.BlockLanguage class.
        /// </summary>
        public int BlockLanguage
        {
            get { return m_BlockLanguage; }
        }

        public int IgnoreOn
        {
            // Not backed by an instance field, so every instance returns the same value.
            get { return IGNORE_VALUE; }
        }

        public ESLanguageLevel CurrentESLanguageLevel
        {
            get { return m_EsLanguageLevel; }
        }

        public bool IsCompileCall
        {
            get {
                return m_IsCompileCall;
            }
        }

        public Dictionary<int, ProcedureState> ProcedureList
        {
            // Returns the live dictionary rather than a copy, so callers add and look up procedure
            // entries in this one shared instance.
            get { return m_ProcedureList; }
        }

        public bool IsV15AndHigherVersion
        {
            get { return m_IsV15AndHigherVersion; }
        }

        #region Private Functions

        /// <summary>
        /// Initialize the parser options from identCache
        /// </summary>
        /// <param name="identCache"></param>
        private void IntializeParserOptions(IPLLInfo identCache)
        {
            // Values copied here come from IPLLInfo members; the dictionary pass at the end may
            // overwrite several of them.
            m_SelfBlock = identCache.SelfBlock;
            m_IsPLC1200V41OrHigher = identCache.IsPLC1200V4_1OrHigher;
            m_IsCodedFBlock = identCache.IsCodedFBlock;
            m_IsLibMode = identCache.IsLibMode;
            m_IsFailSafePlc = identCache.IsFPLC;
            m_BlockLanguage = (int)identCache.BlockLanguage;
            // The level set here is replaced if ContextInfo carries CurrentESLanguageLevel,
            // because InitializeESLangLevel runs later in the call below.
            IntializeESLanguageLevel(identCache.ESLanguageLevel);
            IntializeCurrentLanguageLevel(identCache.LanguageLevel);
            // ContextInfo must actually be a Dictionary<string, object>, or the cast throws
            // InvalidCastException. The 1200 V4.1, coded FB, lib mode, fail-safe and block
            // language values copied above are overwritten only when the dictionary holds their
            // keys.
            IntializeParserOptions((Dictionary<string, object>)identCache.ContextInfo);
        }

        /// <summary>
        /// Initialize parser options based on context info
        /// </summary>
        /// <param name="contextInfo"></param>
        private void IntializeParserOptions(Dictionary<string, object> contextInfo)
        {
            // These four flag readers must run before IntializeCurrentCPU, because its 1200 branch
            // reads m_IsCodedFBlock, m_IsFailSafePlc, m_IsLibMode and m_IsPLC1200V41OrHigher.
            InitializePLC1200V41(contextInfo);
            InitializeCodedFBlock(contextInfo);
            InitializeLibMode(contextInfo);
            InitializeFPLC(contextInfo);
            // This is the only required key; if CPU is missing, the indexer throws
            // KeyNotFoundException.
            IntializeCurrentCPU(contextInfo);
            IntializeMnemonic(contextInfo);
            IntializeConversionType(contextInfo);
            InitializeESLangLevel(contextInfo);
            InitializeBlockLang(contextInfo);
            if (contextInfo.ContainsKey("DefStringLen"))
            {
                // For example, 300 or "300" gives 300, while 70000 throws OverflowException.
                m_StrDefaultLength = Convert.ToUInt16(contextInfo["DefStringLen"], System.Globalization.CultureInfo.InvariantCulture);
            }
            if (contextInfo.ContainsKey("EnableTrace"))
            {
                // Convert.ToBoolean accepts a bool or text such as "True", unlike the unboxing
                // casts used by the flag initializers above.
                m_EnableTrace = Convert.ToBoolean(contextInfo["EnableTrace"], System.Globalization.CultureInfo.InvariantCulture);
            }
            if (contextInfo.ContainsKey("OnlySymbolicBlockAccess"))
            {
                m_OptimizedBlock = Convert.ToBoolean(contextInfo["OnlySymbolicBlockAccess"], System.Globalization.CultureInfo.InvariantCulture);
            }
            object projectCodePage;
            // The value must be an Encoding instance. For example, Encoding.UTF8 stores 65001;
            // without the key the code page stays 0.
            if (contextInfo.TryGetValue("ProjectEncoding", out projectCodePage))
            {
                m_ProjectCodePage = ((Encoding)projectCodePage).CodePage;
            }

            if (contextInfo.ContainsKey("IsCompileCall")) {
                m_IsCompileCall = Convert.ToBoolean(contextInfo["IsCompileCall"], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initialize the CPU type
        /// </summary>
        /// <param name="contextInfo"></param>
        private void IntializeCurrentCPU(Dictionary<string, object> contextInfo)
        {
            // Matching uses the exact ToString() text, so "1500" selects AS1500 but "1500 " with a
            // trailing space falls to the default branch.
            switch (contextInfo["CPU"].ToString())
            {
                // Gives the same result as the default branch: DInt, DWord and an Undef unsigned
                // limit.
                case "300_400":
                    m_CurrentCpu = TargetCpu.AS300400;
                    {
                        m_ArithmeticMax = LegacyCommonTypesSupport.CommonTypes.DInt;
                        m_LogicalMax = LegacyCommonTypesSupport.CommonTypes.DWord;
                        m_UNsignedMax = LegacyCommonTypesSupport.CommonTypes.Undef;
                        break;
                    }

                case "1200":
                    {
                        // The larger LInt/LWord/ULInt limits apply to a coded FB on its own, or
                        // when the fail-safe, lib-mode and 1200 V4.1 flags are all set. For
                        // example, fail-safe plus lib mode without V4.1 gets DInt, DWord and
                        // UDInt. Both branches set AS1200.
                        if (m_IsCodedFBlock || (m_IsFailSafePlc && m_IsLibMode && m_IsPLC1200V41OrHigher))
                        {
                            m_CurrentCpu = TargetCpu.AS1200;
                            m_ArithmeticMax = LegacyCommonTypesSupport.CommonTypes.LInt;
                            m_LogicalMax = LegacyCommonTypesSupport.CommonTypes.LWord;
                            m_UNsignedMax = LegacyCommonTypesSupport.CommonTypes.ULInt;
                        }
                        else
                        {
                            m_CurrentCpu = TargetCpu.AS1200;
                            m_ArithmeticMax = LegacyCommonTypesSupport.CommonTypes.DInt;
                            m_LogicalMax = LegacyCommonTypesSupport.CommonTypes.DWord;
                            m_UNsignedMax = LegacyCommonTypesSupport.CommonTypes.UDInt;
                        }
                        break;
                    }
                case "1500":
                    {
                        m_CurrentCpu = TargetCpu.AS1500;
                        {
                            m_ArithmeticMax = LegacyCommonTypesSupport.CommonTypes.LInt;
                            m_LogicalMax = LegacyCommonTypesSupport.CommonTypes.LWord;
                            m_UNsignedMax = LegacyCommonTypesSupport.CommonTypes.ULInt;
                        }
                        break;
                    }
                // Any unrecognised CPU text is treated as 300_400.
                default:
                    {
                        m_CurrentCpu = TargetCpu.AS300400;
                        m_ArithmeticMax = LegacyCommonTypesSupport.CommonTypes.DInt;
                        m_LogicalMax = LegacyCommonTypesSupport.CommonTypes.DWord;
                        m_UNsignedMax = LegacyCommonTypesSupport.CommonTypes.Undef;
                        break;
                    }

            }
        }


        /// <summary>
        /// Initialize the ESLanguageLevel
        /// </summary>
        /// <param name="currentValue"></param>
        private void IntializeESLanguageLevel(long currentValue)
        {
            // Numeric form used by the IPLLInfo path; InitializeESLangLevel maps the same numbers
            // given as text. Anything outside 12..15, such as 0 or 16, becomes V99.
            switch (currentValue)
            {
                case 12:
                    m_EsLanguageLevel = ESLanguageLevel.V12;
                    return;
                case 13:
                    m_EsLanguageLevel = ESLanguageLevel.V13;
                    return;
                case 14:
                    m_EsLanguageLevel = ESLanguageLevel.V14;
                    return;
                case 15:
                    m_EsLanguageLevel = ESLanguageLevel.V15;
                    return;
                default:
                    m_EsLanguageLevel = ESLanguageLevel.V99;
                    return;
            }
        }

        /// <summary>
        /// Initialize the ESLanguageLevel
        /// </summary>
        /// <param name="contextInfo"></param>
        private void InitializeESLangLevel(Dictionary<string, object> contextInfo)
        {
            // Without the key, the level set earlier by the initializer or IPLLInfo remains. With
            // it, the value's ToString is matched, so int 14 and string "14" both give V14, and
            // "14.0" gives V99.
            if (contextInfo.ContainsKey("CurrentESLanguageLevel"))
            {
                switch (contextInfo["CurrentESLanguageLevel"].ToString())
                {
                    case "12":
                        m_EsLanguageLevel = ESLanguageLevel.V12;
                        return;
                    case "13":
                        m_EsLanguageLevel = ESLanguageLevel.V13;
                        return;
                    case "14":
                        m_EsLanguageLevel = ESLanguageLevel.V14;
                        return;
                    case "15":
                        m_EsLanguageLevel = ESLanguageLevel.V15;
                        return;
                    default:
                        m_EsLanguageLevel = ESLanguageLevel.V99;
                        return;
                }
            }
        }

        /// <summary>
        /// Initialize Mnemonic
        /// </summary>
        /// <param name="contextInfo"></param>
        private void IntializeMnemonic(Dictionary<string, object> contextInfo)
        {
            if (contextInfo.ContainsKey("Mnemonic"))
            {
                // "I" and "N" both select English and "G" selects German. Any other text, or a
                // missing key, leaves the field at its default enum value, since nothing else
                // assigns it.
                switch (contextInfo["Mnemonic"].ToString())
                {
                    case "I":
                        m_CurrentMnemonic = Mnemonic.EnglishMnemonic;
                        break;
                    case "G":
                        m_CurrentMnemonic = Mnemonic.GermanMnemonic;
                        break;
                    case "N":
                        m_CurrentMnemonic = Mnemonic.EnglishMnemonic;
                        break;
                }
                    
            }
        }

        /// <summary>
        /// Initialize the type conversion mode
        /// </summary>
        /// <param name="contextInfo"></param>
        private void IntializeConversionType(Dictionary<string, object> contextInfo)
        {
            if (contextInfo.ContainsKey("IECCheck"))
            {
                // This is an unboxing cast, so the value must be a boxed bool; anything else
                // throws InvalidCastException. true selects IecComptibleMode and false restores
                // ExtendedMode.
                if (((Boolean)contextInfo["IECCheck"]) == true)
                {
                    m_CurrentTypeConversionMode = TypeConversionMode.IecComptibleMode;
                }
                else
                {
                    m_CurrentTypeConversionMode = TypeConversionMode.ExtendedMode;
                }
            }
        }

        /// <summary>
        /// Represent whether block is 1200V41 or Higher or not
        /// </summary>
        /// <param name="contextInfo"></param>
        private void InitializePLC1200V41(Dictionary<string, object> contextInfo)
        {
            // Writes only when the key exists, so a value copied from IPLLInfo survives a
            // dictionary without it. The value must be a boxed bool.
            if (contextInfo.ContainsKey("IsPLC1200V4_1OrHigher"))
            {
                if (((Boolean)contextInfo["IsPLC1200V4_1OrHigher"]) == true)
                {
                    m_IsPLC1200V41OrHigher = true;
                }
                else
                {
                    m_IsPLC1200V41OrHigher = false;
                }
            }
        }

        /// <summary>
        /// Check Is Coded FB
        /// </summary>
        /// <param name="contextInfo"></param>
        private void InitializeCodedFBlock(Dictionary<string, object> contextInfo)
        {
            // Same rule as above: the flag changes only if the key is present, and the value must
            // unbox to bool.
            if (contextInfo.ContainsKey("IsCodedFBlock"))
            {
                if (((Boolean)contextInfo["IsCodedFBlock"]) == true)
                {
                    m_IsCodedFBlock = true;
                }
                else
                {
                    m_IsCodedFBlock = false;
                }
            }
        }

        /// <summary>
        /// Check Lib Mode
        /// </summary>
        /// <param name="contextInfo"></param>
        private void InitializeLibMode(Dictionary<string, object> contextInfo)
        {
            if (contextInfo.ContainsKey("IsLibMode"))
            {
                // Assigns the unboxed bool directly; a non-bool value throws InvalidCastException.
                m_IsLibMode = ((Boolean)contextInfo["IsLibMode"]);
            }
        }

        /// <summary>
        /// check is FPLC
        /// </summary>
        /// <param name="contextInfo"></param>
        private void InitializeFPLC(Dictionary<string, object> contextInfo)
        {
            // Read before IntializeCurrentCPU, which tests it in the 1200 branch.
            if (contextInfo.ContainsKey("IsFPLC"))
            {
                if (((Boolean)contextInfo["IsFPLC"]) == true)
                {
                    m_IsFailSafePlc = true;
                }
                else
                {
                    m_IsFailSafePlc = false;
                }
            }
        }

        /// <summary>
        /// Initialize the current language level
        /// </summary>
        /// <param name="llvalue"></param>
        private void IntializeCurrentLanguageLevel(long llvalue)
        {
            // Values 1, 2, 3, 5 and 6 map to their levels; 4 and anything else, such as 0 or 7,
            // fall to LangLevel0.
            switch (llvalue)
            {
                case 1:
                    this.m_LanguageLevel = LanguageLevel.LangLevel1;
                    break;
                case 2:
                    this.m_LanguageLevel = LanguageLevel.LangLevel2;
                    break;
                case 3:
                    this.m_LanguageLevel = LanguageLevel.LangLevel3;
                    break;
                case 5:
                    this.m_LanguageLevel = LanguageLevel.LangLevel5;
                    break;
                case 6:
                    this.m_LanguageLevel = LanguageLevel.LangLevel6;
                    break;
                default:
                    this.m_LanguageLevel = LanguageLevel.LangLevel0;
                    break;
            }
        }

        /// <summary>
        /// Initialize the BlockLanguage based on the contextInfo 
        /// PLSim.Compiler.TypeInfo.ProgStruct.BlockLanguage class.
        /// </summary>
        /// <param name="contextInfo"></param>
        private void InitializeBlockLang(Dictionary<string, object> contextInfo)
        {
            if (contextInfo.ContainsKey("BlockLanguage"))
            {
                // Unboxing needs a boxed int, so a boxed long or short throws
                // InvalidCastException. Without the key, the value from IPLLInfo or the
                // initializer remains.
                m_BlockLanguage = (int)contextInfo["BlockLanguage"];
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 
            // Dispose(bool disposing) below.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once Dispose has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose inner Dispose()
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // No resources are released here; repeated calls only set the flag again.
            if (!m_IsDisposed)
            {
            }
            m_IsDisposed = true;
        }

        #endregion
    }
}
