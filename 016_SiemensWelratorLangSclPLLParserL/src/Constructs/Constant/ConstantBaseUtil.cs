/*
 * Checks whether a constant's text fits the value range of its target elementary type, and warns
 * when a REAL or LREAL literal has more significant digits than the type holds. One shared
 * instance is created by the static constructor and reached through GetInstance; the class keeps
 * no per-call state. The node overload chooses the text to test (the passed value, or the symbol's
 * constant value text) and switches on the type class. It parses integers and bit strings with the
 * .NET type of the same width, passes CHAR, TIME, TIME_OF_DAY and S5TIME to other utilities, and
 * accepts the remaining known types outright. The private helpers reduce a REAL literal to its
 * significant digits, and the double overload tests a value against bounds the caller supplies.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using static Siemens.Welrator.PlcLanguages.SclPLL.SysHelper;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    /// <summary>
    /// This class contains methods and features to handle constant values.
    /// </summary>
    internal class ConstantBaseUtil
    {
        /// <summary>
        /// The single shared instance, assigned once by the static constructor.
        /// </summary>
        private static readonly ConstantBaseUtil m_Instance;
        /// <summary>
        /// static constructor
        /// </summary>
        static ConstantBaseUtil()
        {
            // The runtime runs the static constructor once before the class is first used, so
            // GetInstance never returns null.
            m_Instance = new ConstantBaseUtil();
        }

        // Private constructor
        private ConstantBaseUtil()
        {
        }

        #region Properties

        /// <summary>
        /// To hold the static reference.
        /// </summary>
        public static ConstantBaseUtil GetInstance
        {
            // Every caller gets the same object; the class has no instance fields, so sharing it
            // carries no state between calls.
            get { return m_Instance; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// To Provides the constant value within the valid range
        /// </summary>
        /// <param name="errorHandler">provide the errorHandler</param>
        /// <param name="val">gets the string value</param>
        /// <param name="typeNode">gets the typenode</param>
        /// <param name="constNode">constNode sclNode</param>
        /// <param name="checkSemantic"> to check parser Call</param>
        /// <returns>return the bool value whether it is within the valid range</returns>
        internal bool IsConstValueWithinRange(ISemanticError errorHandler, string val, Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode typeNode, ISCLNode constNode, ParserInterfaceCallType checkSemantic)
        {
            // A CheckSemantic call returns true without any check, so that pass reports neither a
            // range error nor the REAL digit warning.
            if (checkSemantic == ParserInterfaceCallType.CheckSemantic)
            {
                return true;
            }
            Siemens.Welrator.Lang.API.TypeSystem.ISplType splType = typeNode.SplType;
            // A null value fails at once for every type except DATE. An empty, non-null value goes
            // on to the fallback below.
            if (splType.TypeClass != TypeClass.DATE && val == null)
            {
                return false;
            }

            string text = string.Empty;
            bool isValidRange = false;
            string valueString = null;
            if (constNode != null)
            {
                // valueString is the node's source spelling, TEBase when set and Text otherwise.
                // It is used only for the base-prefix test and the REAL digit count, while text is
                // what gets parsed.
                valueString = constNode.TEBase != null ? constNode.TEBase : constNode.Text;
            }

            if (string.IsNullOrEmpty(val) && constNode != null)
            {
                // Falls back to the symbol's constant value text when no value is passed. If
                // ConstantInfo is null, text becomes null; every TryParse then returns false and
                // the numeric cases fail.
                text = constNode.Symbol.ConstantInfo?.ValueText;
            }
            else
            {
                text = val;
            }

            ISCLBaseNode operation;
            // For DATE, DATE_AND_TIME and DTL, a node whose syntax info is not STRING, WSTRING or
            // NIL returns false before the switch. A node that is not an ISCLBaseNode skips this
            // check.
            if (splType.TypeClass == TypeClass.DATE || splType.TypeClass == TypeClass.DATE_AND_TIME || splType.TypeClass == TypeClass.DTL)
            {
                operation = constNode as ISCLBaseNode;
                if (operation != null && operation.SI != SCL_SYNTAXINFOTYPE.STRING 
                    && operation.SI != SCL_SYNTAXINFOTYPE.WSTRING && operation.SI != SCL_SYNTAXINFOTYPE.NIL)
                {
                    return isValidRange;
                }
            }

            switch (splType.TypeClass)
            {
                case TypeClass.SINT:
                    {
                        sbyte chr;
                        // NumberStyles.Any with the invariant culture allows a sign, surrounding
                        // whitespace, thousands separators and an exponent, but the value must fit
                        // the target type. For example, "-128" passes for SINT and "128" fails.
                        if (sbyte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out chr))
                        {
                            isValidRange = true;
                        }
                        break;
                    }

                case TypeClass.USINT:
                    {
                        byte usintValue;
                        // To check the range of the value.
                        if (byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out usintValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                case TypeClass.INT:
                    {
                        Int16 intValue;
                        // To check the range of the value.
                        if (short.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out intValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                case TypeClass.UINT:
                    {
                        UInt16 uintValue;
                        // To check the range of the value.
                        if (ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out uintValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                // Same pattern as the cases above, with the width of the target type setting the
                // limits; for DINT, "2147483647" passes and "2147483648" fails.
                case TypeClass.DINT:
                    {
                        Int32 dintValue;
                        // To check the range of the value.
                        if (int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out dintValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                case TypeClass.UDINT:
                    {
                        UInt32 udintValue;
                        // To check the range of the value.
                        if (uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out udintValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                case TypeClass.LINT:
                    {
                        Int64 lintValue;
                        // To check the range of the value.
                        if (long.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out lintValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                case TypeClass.ULINT:
                    {
                        UInt64 ulintValue;
                        // To check the range of the value.
                        if (ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out ulintValue))
                        {
                            isValidRange = true;
                        }
                        break;
                    }
                case TypeClass.REAL:
                    // REAL is never rejected for its range here. Given "REAL#1.2345678", the
                    // helper yields "12345678", whose length 8 exceeds 7, so warning SCL_00293 is
                    // reported and the result stays true.
                    isValidRange = true;
                    if (isValidRange && valueString != null && IsWithinRangeCaseRealValueArray(valueString).Length > 7)
                    {
                        errorHandler.ReportSemanticWarning(MessageId.SCL_00293, constNode);
                    }
                    break;
                case TypeClass.LREAL:
                    // LREAL follows the same rule with a limit of 17 significant digits; the
                    // warning does not change the result.
                    isValidRange = true;
                    if (isValidRange && valueString != null && IsWithinRangeCaseRealValueArray(valueString).Length > 17)
                    {
                        errorHandler.ReportSemanticWarning(MessageId.SCL_00293, constNode);
                    }
                    break;
                // Accepts "true" or "false" in any letter case, or the integers 0 and 1; "2"
                // fails.
                case TypeClass.BOOL:
                    Boolean boolValue;
                    int bitValue;
                    // To check the range of the value.
                    if (Boolean.TryParse(text, out boolValue) ||
                        (int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out bitValue) && (bitValue == 0 || bitValue == 1)))
                    {
                        isValidRange = true;
                    }
                    break;

                // BYTE, WORD, DWORD and LWORD are checked as unsigned values of 8, 16, 32 and 64
                // bits.
                case TypeClass.BYTE:
                    byte byteValue;
                    if (byte.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out byteValue))
                    {
                        isValidRange = true;
                    }
                    break;
                case TypeClass.WORD:
                    UInt16 wordValue;
                    if (ushort.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out wordValue))
                    {
                        isValidRange = true;
                    }
                    break;
                case TypeClass.DWORD:
                    UInt32 dWordVal;
                    if (uint.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out dWordVal))
                    {
                        isValidRange = true;
                    }
                    break;
                case TypeClass.LWORD:
                    UInt64 lWordVal;
                    if (ulong.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out lWordVal))
                    {
                        isValidRange = true;
                    }
                    break;
                case TypeClass.CHAR:
                    // CHAR rules, such as quotes and escape sequences, are handled by
                    // ConstantCharStringUtil.
                    isValidRange = ConstantCharStringUtil.GetInstance.ValidateRangeForChar(text);
                    break;

                case TypeClass.STRING:
                case TypeClass.WCHAR:
                case TypeClass.WSTRING:
                    // STRING, WCHAR and WSTRING are accepted without a length or range check here.
                    isValidRange = true;
                    break;

                case TypeClass.DATE:
                    isValidRange = true;
                    break;
                case TypeClass.TIME:
                    // TIME is checked only when a node exists and its spelling has no 2#, 8# or
                    // 16# part; otherwise isValidRange stays false and the method returns false.
                    if (constNode != null && !IsBinaryOrOctalOrHexadecimalNumber(valueString))
                    {
                        isValidRange = ConstantDateTimeUtil.GetInstance.ValidateRangeForTime(text);
                    }
                    break;
                case TypeClass.LTIME:
                    isValidRange = true;
                    break;
                case TypeClass.TIME_OF_DAY:
                    // The node is passed along with the text so the time-of-day check can use
                    // both.
                    isValidRange = ConstantDateTimeUtil.GetInstance.ValidateRangeForTOD(text, constNode);
                    break;
                case TypeClass.LTOD:
                    isValidRange = true;
                    break;
                case TypeClass.S5TIME:
                    if (constNode != null && !IsBinaryOrOctalOrHexadecimalNumber(valueString))
                    {
                        // S5TIME follows the TIME rule and also passes the raw spelling to the
                        // validator.
                        isValidRange = ConstantDateTimeUtil.GetInstance.ValidateRangeForS5Time(text, valueString);
                    }
                    break;
                case TypeClass.DATE_AND_TIME:
                case TypeClass.LDT:
                    isValidRange = true;
                    break;
                case TypeClass.DTL:
                    isValidRange = true;
                    break;
                default:
                    // Any type class not listed above, for example ARRAY or UDT, is reported as
                    // out of range.
                    isValidRange = false;
                    break;
            }
            return isValidRange;
        }
        /// <summary>
        /// method to check Real Value Array
        /// </summary>
        /// <param name="text">text for checking for Real in which it needs to be splited</param>
        /// <returns>Returns back the text string</returns>
        private string IsWithinRangeCaseRealValueArray(string text)
        {
            string stringToCheck;
            // Splitting on '#' drops a type prefix: "LREAL#1.5" gives "1.5". With more than one
            // '#', only the second segment is used.
            string[] valueSplit = text.Split(new char[] { '#' });
            if (valueSplit.Length > 1)
            {
                stringToCheck = valueSplit[1];
            }
            else
            {
                stringToCheck = valueSplit[0];
            }
            // Removing the exponent, then the dot, signs and underscores, leaves only digits.
            // "-0.000123E5" becomes "-0.000123" and then "0000123".
            stringToCheck = RemoveExponentialFromRealValue(stringToCheck);
            stringToCheck = RemoveSymbolFromRealValue(stringToCheck, '.');
            stringToCheck = RemoveSymbolFromRealValue(stringToCheck, '-');
            stringToCheck = RemoveSymbolFromRealValue(stringToCheck, '+');
            stringToCheck = RemoveSymbolFromRealValue(stringToCheck, '_');
            // Leading zeros are trimmed, so "0000123" counts 3 digits; trailing zeros still count,
            // so "1.50" counts 3.
            stringToCheck = stringToCheck.TrimStart(new char[] { '0' });

            return stringToCheck;
        }

        /// <summary>
        /// method to Remove Exponential From Real Value
        /// </summary>
        /// <param name="value">value to remove</param>
        /// <returns>returns back the value</returns>
        private string RemoveExponentialFromRealValue(string value)
        {
            // Everything from the first 'e' or 'E' onward is cut, so "1.5e3" keeps "1.5".
            int indexOfElement = value.ToUpper(CultureInfo.InvariantCulture).IndexOf("E");
            if (indexOfElement >= 0)
            {
                value = value.Substring(0, indexOfElement);
            }

            return value;
        }

        /// <summary>
        /// method to Remove Symbol From Real Value
        /// </summary>
        /// <param name="value">value defines the Value</param>
        /// <param name="symbol">Symbol is a symbol</param>
        /// <returns>returns the value</returns>
        private string RemoveSymbolFromRealValue(string value, char symbol)
        {
            string endValue = string.Empty;
            int symbolIndex;
            // Each pass removes the first remaining occurrence and searches again until none is
            // left; "1_000_000" with '_' becomes "1000000" after two passes.
            for (symbolIndex = value.IndexOf(symbol); symbolIndex != -1; symbolIndex = value.IndexOf(symbol))
            {
                string preValue = value.Substring(0, symbolIndex);
                endValue = value.Substring(symbolIndex + 1, value.Length - 1 - symbolIndex);
                value = preValue + endValue;
            }
            return value;
        }

        /// <summary>
        /// Checks whether it is a valid binary or a octal or hexa decimal number
        /// </summary>
        /// <param name="value">Represents the value</param>
        /// <returns>true if binary, false otherwise</returns>
        public bool IsBinaryOrOctalOrHexadecimalNumber(string value)
        {
            // The patterns are not anchored, so a match anywhere counts: "16#FF" and "2#101"
            // match, and "12#" matches through "2#". Regex.IsMatch throws on a null value.
            if (Regex.IsMatch(value, "[2][#]") || Regex.IsMatch(value, "[8][#]") || Regex.IsMatch(value, "[1][6][#]"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To provide the semantic check for the constant value.
        /// </summary>
        /// <param name="value">string value</param>
        /// <param name="minValue">minimum value</param>
        /// <param name="maxValue">maximum value</param>
        /// <param name="parserInterfaceCallType">whether ParserInterfaceCallType.CheckSemantic</param>
        /// <returns>true if it is within valid range, false otherwise</returns>
        public bool IsConstValueWithinRange(string value, double minValue, double maxValue, ParserInterfaceCallType parserInterfaceCallType)
        {
            // CheckSemantic returns true at once, as in the node overload.
            if (parserInterfaceCallType == ParserInterfaceCallType.CheckSemantic)
            {
                return true;
            }
            double doubleVal = 0;
            // Both bounds are inclusive. With 0 and 255, "255" and "2.55E2" pass, while "255.5"
            // and "abc" fail.
            if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal)
                    && doubleVal >= minValue && doubleVal <= maxValue)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
