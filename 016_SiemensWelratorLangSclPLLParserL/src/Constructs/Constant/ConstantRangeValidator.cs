/*
 * Decides whether a constant's value text fits its elementary type by trying to parse it as the
 * .NET type of matching width and sign. Real is parsed as a double and then held to the
 * single-precision magnitude limits. A fixed set names the type classes that take part in this
 * validation in IEC mode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using ISymbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    internal static class ConstantRangeValidator
    {
        /// <summary>
        /// Thirteen integer, bit-string and Real type classes; any other type is reported as not
        /// eligible.
        /// </summary>
        static private readonly HashSet<TypeClass> m_SetOfTypesForConstantValidationInIecMode =
            new HashSet<TypeClass>() { TypeClass.Byte, TypeClass.SInt, TypeClass.Word, TypeClass.Int, TypeClass.DWord, TypeClass.DInt,
            TypeClass.ULInt, TypeClass.LWord, TypeClass.USInt, TypeClass.UInt, TypeClass.UDInt, TypeClass.LInt, TypeClass.Real};

	    /// <summary>
	    /// The smallest positive normal single-precision value; nonzero magnitudes below it count
	    /// as out of range.
	    /// </summary>
	    private const float FloatMin = 1.175494351E-38f;

        public static bool IsValidTypeForConstantValidationInIecMode(TypeClass type)
        {
            return m_SetOfTypesForConstantValidationInIecMode.Contains(type);
        }

        /// <summary>
        /// Returns the inverse of the parse result, so true means out of range. For example, "256"
        /// for Byte fails byte.TryParse and gives true, and "-1" for UInt fails ushort.TryParse and
        /// also gives true. Type classes that have no case here are never reported as out of range.
        /// </summary>
        public static bool IsConstValueOutOfRange(TypeClass type, ISymbol symbol)
        {
            bool isConstValueWithinRange = true;
            // With no symbol or no ConstantInfo the text is empty, which fails every parse and so
            // counts as out of range for the listed types.
            string value = GetValue(type, symbol);
            switch (type)
            {
                case TypeClass.SInt:
                    sbyte signedOneByte;
                    isConstValueWithinRange = sbyte.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out signedOneByte);
                    break;
                case TypeClass.USInt:
                case TypeClass.Byte:
                    byte unsignedOneByte;
                    isConstValueWithinRange = byte.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out unsignedOneByte);
                    break;
                case TypeClass.Int:
                    short signedTwoByte;
                    isConstValueWithinRange = short.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out signedTwoByte);
                    break;
                case TypeClass.Word:
                case TypeClass.UInt:
                    ushort unsignedTwoByte;
                    isConstValueWithinRange = ushort.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out unsignedTwoByte);
                    break;
                case TypeClass.DInt:
                    int signedFourByte;
                    isConstValueWithinRange = int.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out signedFourByte);
                    break;
                case TypeClass.UDInt:
                case TypeClass.DWord:
                    uint unsignedFourByte;
                    isConstValueWithinRange = uint.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out unsignedFourByte);
                    break;
                case TypeClass.LInt:
                    long signedEightByte;
                    isConstValueWithinRange = long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out signedEightByte);
                    break;
                case TypeClass.LWord:
                case TypeClass.ULInt:
                    ulong unsignedEightByte;
                    isConstValueWithinRange = ulong.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out unsignedEightByte);
                    break;
                // Rejects values larger in magnitude than float's maximum, and nonzero values
                // smaller in magnitude than FloatMin. For example, 1e-40 is rejected, while
                // exactly 0 passes.
                case TypeClass.Real:
                    Double floatVal;
                    isConstValueWithinRange = Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out floatVal);
                    if (isConstValueWithinRange)
                    {
                        isConstValueWithinRange = !(floatVal > Single.MaxValue || floatVal < -Single.MaxValue ||
                            (floatVal > -FloatMin && floatVal < 0) || (floatVal < FloatMin && floatVal > 0));
                    }
                    break;
                default:
                    break;
            }
            return !isConstValueWithinRange;
        }
        /// <summary>
        /// For Real the value comes from the symbol's display name; for every other type it comes
        /// from ConstantInfo's value text.
        /// </summary>
        private static string GetValue(TypeClass type,ISymbol symbol)
        {
            string value = string.Empty;
            if (symbol?.ConstantInfo != null)
                value = type == TypeClass.Real ? symbol.BasicInfo.DisplayName : symbol.ConstantInfo.ValueText;
            return value;
        }
        
    }
}
