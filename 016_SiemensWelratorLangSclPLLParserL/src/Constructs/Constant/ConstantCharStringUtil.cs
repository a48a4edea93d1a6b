using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using static Siemens.Welrator.PlcLanguages.SclPLL.SysHelper;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    /// <summary>
    /// This class contains methods to handle char and string constants.
    /// </summary>
    /// <remarks>Used by all modules.</remarks>
    internal class ConstantCharStringUtil
    {

        #region Members

        /// <summary>
        /// Static instance for the class. To implement singleton.
        /// </summary>
        private static readonly ConstantCharStringUtil m_Instance;

        /// <summary>
        /// dollar expression to check the escape sequences
        /// </summary>
        private const string m_Dollar = "$";

        /// <summary>
        /// pattern to check for decimal expression
        /// </summary>
        private const string m_DecimalNumberPattern = "[0-9]{1,3}";

        /// <summary>
        /// to check the single quotes
        /// </summary>
        private const string m_SingleQuote = "'";

        /// <summary>
        /// to check the hash expression
        /// </summary>
        private const string m_Hash = "#";
        /// <summary>
        /// escape sequence pattern to search for valid escape sequences.
        /// </summary>
        private const string m_EscapeSequencePattern = "[$][LlNnPpRrTt$']";

        /// <summary>
        /// hexadecimal pattern to search for valid hexadecimals.
        /// </summary>
        private const string m_HexadecimalPattern = "[$][a-fA-F0-9]{2}";

        /// <summary>
        /// pattern for string break expression
        /// </summary>
        private const string m_StringBreakPattern = "[$][<>]";

        /// <summary>
        /// To be used in support of the magic number 8.
        /// </summary>
        private const int m_NumberOfBitsForOneByte = 8;
        /// <summary>
        /// To be used in support of the magic number 2.
        /// </summary>
        private const int m_NumberOfBytesOccupiedByHeader = 2;

        /// <summary>
        /// To be used in support of the magic number 16.
        /// </summary>
        private const int m_NumberOfBitsForOneByteInWString = 16;
        /// <summary>
        /// To be used in support of the magic number 4.
        /// </summary>
        private const int m_NumberOfBytesOccupiedByHeaderInWString = 4;

        #endregion

        #region Constructors

        /// <summary>
        /// Static Constructor to create the Singleton object.
        /// </summary>
        static ConstantCharStringUtil()
        {
            m_Instance = new ConstantCharStringUtil();
        }

        /// <summary>
        /// Private Constructor.
        /// </summary>
        private ConstantCharStringUtil()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// To hold the static reference.
        /// </summary>
        public static ConstantCharStringUtil GetInstance
        {
            get { return m_Instance; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// To validate the range for Char for this release only alpha value is as per STL6CharCTE
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>true or false</returns>
        internal bool ValidateRangeForChar(string value)
        {
            char charValue;
            bool isValid = false;
            // The "char#" prefix is removed without regard to case before the quotes are stripped.
            if (value.StartsWith("char#", StringComparison.InvariantCultureIgnoreCase))
            {
                value = value.Substring(5, value.Length - 5);
            }
            string valueWithOutQuotes = GetSubStringWithOutQuotes(value);
            // if it consists of $, check for the permitted escape sequences 
            if (valueWithOutQuotes.Contains(m_Dollar))
            {
                isValid = ValidateCharWithDollar(valueWithOutQuotes);
            }
            else if (string.IsNullOrEmpty(valueWithOutQuotes))
            {
                // it might be ''. so this should be valid
                isValid = true;
            }
            else if (Regex.IsMatch(valueWithOutQuotes, m_DecimalNumberPattern))
            {
                short decimalValue = 0;
                // NumberStyles.None rejects signs and spaces, and the value must lie from 0 to
                // 255.
                if (!short.TryParse(valueWithOutQuotes, NumberStyles.None, CultureInfo.InvariantCulture, out decimalValue))
                {
                    isValid = false;
                }
                else if (decimalValue >= 0 && decimalValue <= 255)
                {
                    isValid = true;
                }
            } // If its a char. V2: This is to check for some special cases like 中 which we are not able to retrieve
                // as part of GetStringValue
            else if (char.TryParse(valueWithOutQuotes, out charValue))
            {
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// To validate the char value with dollar symbol.
        /// </summary>
        /// <param name="inputString">string</param>
        /// <returns>Returns true if the string is valid for char with dollar symbol, else returns false.</returns>
        private bool ValidateCharWithDollar(string inputString)
        {
            bool status = true;
            MatchCollection escSeqMatches = Regex.Matches(inputString, m_EscapeSequencePattern);
            MatchCollection hexaMatches = Regex.Matches(inputString, m_HexadecimalPattern);

            // The input is valid if any allowed escape or hex escape appears anywhere in it; the
            // rest of the text is not checked.
            if (escSeqMatches.Count == 0 && hexaMatches.Count == 0)
            {
                return status = false;
            }

            return status;
        }
        /// <summary>
        /// To get the sub string without single quotes.
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>Returns the string in single qoutes.</returns>
        internal string GetSubStringWithOutQuotes(string value)
        {
            string stringValueWithoutQuotes = value;
            try
            {
                // if the value starts with single quote and ends with single quote, remove the the quotes.
                if (stringValueWithoutQuotes.StartsWith(m_SingleQuote, StringComparison.Ordinal)
                        && stringValueWithoutQuotes.EndsWith(m_SingleQuote, StringComparison.Ordinal))
                {
                    stringValueWithoutQuotes = stringValueWithoutQuotes.Substring(1, stringValueWithoutQuotes.Length - 2);
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                throw new ParserException(e.Message, e.InnerException);
            }

            return stringValueWithoutQuotes;

        }

        /// <summary>
        /// To Get the max string length for the string on LHS for the bool assign
        /// This method is called when the type class of the leftType is string or wstring
        /// </summary>
        /// <param name="sematicManager">semantic Manager to get the required mappers</param>
        /// <param name="leftType">left type</param>
        /// <param name="leftSymbol">left symbol</param>
        /// <returns>maximum string length</returns>
        internal int GetAllowedMaxStringLength(ISemanticManager sematicManager, ISplType leftType, ISymbol leftSymbol)
        {
            int maxLenFromLeaf = 0;
            try
            {
                // If the left expression is an array, take the maxstringlength from the element of the array
                if (leftSymbol.TypeInfo.Type.TypeClass == TypeClass.ARRAY)
                {
                    maxLenFromLeaf = ComputeMaxStringArrayElementLength(leftType, leftSymbol, sematicManager);
                }
                else
                {
                    maxLenFromLeaf = ComputeMaxStringLength(sematicManager, leftType, leftSymbol);
                }
            }
            catch (ArithmeticException arithmeticException)
            {
                throw new ParserException(arithmeticException.Message, arithmeticException.InnerException);
            }

            return maxLenFromLeaf;

        }

        /// <summary>
        /// Compute max string length
        /// </summary>
        /// <param name="sematicManager">semantic Manager to access required mappers</param>
        /// <param name="leftType">splType of left expression</param>
        /// <param name="leftSymbol">Lefts side symbol</param>
        /// <returns> returns maximum string length</returns>
        internal int ComputeMaxStringLength(ISemanticManager sematicManager, Siemens.Welrator.Lang.API.TypeSystem.ISplType leftType, ISymbol leftSymbol)
        {
            int maxLenFromLeaf = 0;
            ISplType leftVarType = sematicManager.LegacyIdentInfoTypeTranslator.TranslateType(leftSymbol);
            ISplType leftElementType = sematicManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftSymbol);
            if (leftVarType.TypeClass == TypeClass.UDT || leftVarType.TypeClass == TypeClass.FB)
            {
                if (leftElementType.TypeClass != TypeClass.STRING && leftElementType.TypeClass != TypeClass.WSTRING)
                {
                    return maxLenFromLeaf;
                }

                ISymbol selfBlock = sematicManager.IdentCacheChecker.GetSelfBlock;
                // Names are compared without their surrounding double quotes and without regard to
                // case; only a reference to the block itself takes the member path.
                if (string.Compare(selfBlock.BasicInfo.DisplayName.Trim(new char[] { '"' }), leftSymbol.BasicInfo.DisplayName.Trim(new char[] { '"' }), StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    int lenMember = 0;

                    // Each VAR_TEMP member overwrites lenMember, so the result is the length of
                    // the last such member, or 0 when there is none.
                    foreach (ISymbol member in selfBlock.StructuralInfo.GetParameters())
                    {
                        if (member.BasicInfo.Section == Section.VAR_TEMP)
                        {
                            lenMember = UtilityClass.GetInstance.GetStringLength(member);
                        }
                    }


                    if (leftElementType.TypeClass == TypeClass.STRING || leftElementType.TypeClass == TypeClass.WSTRING)
                    {
                        maxLenFromLeaf = lenMember;
                    }
                }
            }
            else if (leftType.TypeClass == TypeClass.STRING || leftType.TypeClass == TypeClass.WSTRING)
            {
                maxLenFromLeaf = UtilityClass.GetInstance.GetStringLength(leftSymbol);
            }
            return maxLenFromLeaf;
        }


        /// <summary>
        /// To compute the element length for the string arryas
        /// </summary>
        /// <param name="leftType">left type</param>
        /// <param name="symbol">left symbol</param>
        /// <param name="semanticManager">semantic Manager to access required mappers</param>
        /// <returns>Element length</returns>
        internal int ComputeMaxStringArrayElementLength(ISplType leftType, ISymbol symbol, ISemanticManager semanticManager)
        {
            UInt64 totalLength = 0;
            int maxLenFromLeaf = 0;

            // Callers must pass an array symbol; any other symbol throws
            // InvalidOperationException.
            if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass != TypeClass.ARRAY)
            {
                throw new InvalidOperationException("Need an array!");
            }

            try
            {
                int numberOfCharactersToRepresentString = IecplTypeHelper.GetStringLengthOfArrayElement(symbol.TypeInfo.Type as Siemens.Welrator.Lang.API.TypeSystem.ISplArrayType);
                // The element length is used only when leftType is a string or wstring; otherwise
                // the result is 0.
                if (leftType.TypeClass == TypeClass.STRING || leftType.TypeClass == TypeClass.WSTRING)
                {
                    totalLength = (UInt64)numberOfCharactersToRepresentString;
                }

                // A length that does not fit in Int32 throws OverflowException, which is rethrown
                // as ParserException.
                maxLenFromLeaf = Convert.ToInt32(totalLength);
            }
            catch (System.OverflowException overflowException)
            {
                throw new ParserException(overflowException.Message, overflowException.InnerException);
            }
            catch (ArithmeticException arithmeticException)
            {
                throw new ParserException(arithmeticException.Message, arithmeticException.InnerException);
            }
            return maxLenFromLeaf;
        }
        #endregion

    }
}
