namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    using System;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Change the base notation of constants.
    /// </summary>
    public sealed class ConstValueEvaluator
    {        
        /// <summary>
        /// No other type can create an instance.
        /// </summary>
        private static readonly ConstValueEvaluator m_Instance = new ConstValueEvaluator();

        private ConstValueEvaluator()
        {
        }

        /// <summary>
        /// Gets the instance of the ConstValueEvaluator object
        /// </summary>
        public static ConstValueEvaluator GetInstance
        {
            get { return m_Instance; }
        }

        private string[] ConvertEachIntegralDigitToString(string valueData)
        {
            string[] substrings = valueData.ToCharArray().Select(c => c.ToString()).ToArray();
            // The digits are reversed so that the first element is the least significant one, and
            // its loop index equals its power. For "123" this gives 3*1 + 2*10 + 1*100.
            Array.Reverse(substrings);
            return substrings;
        }

        private string ConvertIntegralStringToFloatString(string valueData, int currentBase)
        {
            Double result = 0;
            Double power = 0;

            try
            {
                foreach (string substring in this.ConvertEachIntegralDigitToString(valueData))
                {
                    // Each one-character digit is parsed in decimal, whatever currentBase is. A
                    // non-digit character raises FormatException and the whole result becomes
                    // null.
                    result += Convert.ToInt16(substring, CultureInfo.InvariantCulture) * Math.Pow(currentBase, power);
                    power++;
                }

                valueData = result.ToString(CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                // A null return means the value could not be represented, and the callers above
                // pass it on unchanged.
                valueData = null;
            }
            catch (FormatException)
            {
                valueData = null;
            }

            return valueData;
        }

        private string RemoveBaseNotationSubString(string valueData, int currentBase)
        {
            switch (currentBase)
            {
                // Replace removes every occurrence of the prefix, not only a leading one. A base
                // without a case is returned unchanged.
                case 2: valueData = valueData.Replace("2#", null); break;
                case 8: valueData = valueData.Replace("8#", null); break;
                case 16: valueData = valueData.Replace("16#", null); break;
                case 10: valueData = valueData.Replace("10#", null); break;
            }

            return valueData;
        }

        /// <summary>
        ///  Converts the current base to decimal notation
        /// </summary>
        public string ConvertToDecimalNotation(string valueData, int currentBase)
        {
            string returnValue = null;

            // in case if the integer number is already in decimal (or) if it is already absolute value
            if (currentBase == 10)
            {
                UInt64 value;
                if (UInt64.TryParse(valueData, out value))
                {
                    // Decimal holds every UInt64 value exactly, up to 18446744073709551615, and
                    // the invariant culture keeps the output free of group separators.
                    return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
                }

                return null;
            }
            else
            {
                // Only bases 2, 8 and 16 reach Convert.ToUInt64(string, int), which accepts no
                // other base besides 10. A leading minus is refused here because the caller has
                // already split off the sign.
                if (string.IsNullOrEmpty(valueData) || !((currentBase == 2) || (currentBase == 8) || (currentBase == 16)) || valueData.StartsWith("-"))
                {
                    return null;
                }
            }

            try
            {
                UInt64 value = Convert.ToUInt64(valueData, currentBase);
                returnValue = Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Evaluates the integral constant value
        /// </summary>
        public string EvaluateIntegralConstValue(string valueData)
        {
            if (string.IsNullOrEmpty(valueData))
            {
                return valueData;
            }

            string sign = null;
            // Underscores are digit separators and are removed before the sign and base are read,
            // so "16#FF_FF" becomes "16#FFFF".
            valueData = valueData.Replace("_", null);
            // Only one leading sign is split off. The unsigned magnitude is converted and the sign
            // is put back at the end.
            if (valueData[0] == '-' || (valueData[0] == '+'))
            {
                sign = valueData[0].ToString();
                valueData= valueData.Substring(1);
            }

            //
            // Sets the current base
            //
            int currentBase = UtilityClass.GetInstance.GetBaseInformation(valueData);


            // Remove the base notation string
            valueData = this.RemoveBaseNotationSubString(valueData, currentBase);

            // The base-stripped text is kept because valueData is replaced by the conversion
            // result, which may be null.
            string intString = valueData;

            // Converts and returns the value in decimal notation
            valueData = this.ConvertToDecimalNotation(valueData, currentBase);

            // Since the integer value having floating values are only accepted, 
            // We check for the floating value to be in each digit. And the conversion is performed as below
            if (string.IsNullOrEmpty(valueData) && (currentBase == 10))
            {
                // A decimal literal too large for UInt64 comes back null from
                // ConvertToDecimalNotation, so the digits are summed again as a Double. The value
                // is kept, but precision can be lost past about 15 significant digits.
                valueData = this.ConvertIntegralStringToFloatString(intString, currentBase);
            }

            //For "-0" sign should not be appended.
            if (valueData != null && valueData != "0" && sign == "-")
            {
                valueData = valueData.Insert(0, sign);      
            }

            return valueData;
        }

        /// <summary>
        /// Preprocess the value string
        /// </summary>
        public string PreprocessValueString(string valueData, Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE si)
        {
            //We can not assume that in case other, valueData can't be null/empty.
            if (string.IsNullOrEmpty(valueData))
            {
                return valueData;
            }

            if (si == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SSIT_VALUE_DATE || si == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SSIT_VALUE_TOD)
            {
                // DateTime value format can S5TIME#1H2M3S4MS, we only need to preprocess date/timeOfDate constant
                if (!valueData.StartsWith("'", System.StringComparison.Ordinal))
                {                    
                    // IndexOf returns -1 when there is no '#', so Substring(0) keeps the whole
                    // string.
                    valueData = valueData.Substring(valueData.IndexOf('#') + 1);
                }
            }
            else
            {
                // For SSIT_UNKNOWN the text is returned with any prefix still in place.
                if (si != PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SSIT_UNKNOWN)  // Cover string(S5Time)/Int/Real
                {
                    // eg. 2#000 => 000
                    valueData = valueData.Substring(valueData.IndexOf('#') + 1);
                }
            }

            return valueData;
        }

        /// <summary>
        /// This returns true only when the digit count is 2 for a byte, 4 for a word or 8 for a
        /// dword. Every other syntax type and a null node give false.
        /// </summary>
        public bool ValidateBitStringConstant(PlcLanguages.SclPLL.ISCLBaseNode constNode)
        {
            if (constNode != null)
            {
                //for string value, we should use valueData instead of the text of the node, because we format the constant value in parser.
                var valueData = constNode.TEBase != null ? constNode.TEBase : constNode.Text;

                // Preprocess the constant value
                valueData = this.PreprocessValueString(valueData, constNode.SI);

                //Strip of the chars with in the quotes
                valueData = Logic.Constructs.Constant.ConstantCharStringUtil.GetInstance.GetSubStringWithOutQuotes(valueData);

                //Get the length of the string
                var length = UtilityClass.GetInstance.GetStringLength(valueData, API.TypeSystem.TypeClass.TYPE_UNKNOWN);

                //Check that the length of the valuedata matches its type (byte, word or dword)
                if (length == 2 && constNode.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SSIT_VALUE_BYTE)
                {
                    return true;
                }
                else if (length == 4 && constNode.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SSIT_VALUE_WORD)
                {
                    return true;
                }
                else if (length == 8 && constNode.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SSIT_VALUE_DWORD)
                {
                    return true;
                }

                return false;
            }

            return false;
        }
    }
}
