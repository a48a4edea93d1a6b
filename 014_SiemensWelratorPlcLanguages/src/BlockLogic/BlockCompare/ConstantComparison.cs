/*
 * Compares two constant operands absolutely by their stored initial values. Values that are equal
 * outright pass, and a WORD_BLK paired with an INT_BLK passes when their 64-bit values match.
 * Otherwise bit size, format and width must agree, the value is compared at the width its bit size
 * selects, and the date-and-time, ANY pointer and string formats get a field-by-field check. When
 * those value checks fail, identical value strings still make the constants equal. A mismatch
 * marks both comparers with a detail type conflict.
 */
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.Platform.DOLExternal.ConstantValueHandling;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class ConstantComparison : OperandComparison
    {
        internal IConstant Constant
        {
            get { return Ident as IConstant; }
        }

        public ConstantComparison(IIdent ident)
            :
                base(ident)
        {
        }

        public override bool VerifyAbsolute(IIdentComparer compareTo)
        {
            bool retVal = false;
            ConstantComparison toCompareWith = compareTo as ConstantComparison;
            if (null != toCompareWith && base.VerifyAbsolute(compareTo))
            {
                retVal = ValidateConstant(toCompareWith);
                if (!retVal)
                {
                    ConflictType = toCompareWith.ConflictType = IdentReporter.ConflictType.OperandDetailTypeDifferent;
                }
            }
            else
            {
                ConflictType = IdentReporter.ConflictType.OperandUnknown;
            }
            return retVal;
        }

        private bool ValidateConstant(ConstantComparison otherConstant)
        {
            IInitInfo lhsConstInfo = Constant.ConstantValue;
            IInitInfo rhsConstInfo = otherConstant.Constant.ConstantValue;

            // Uses whatever equality the initial-value implementation defines; if that fails, the
            // looser rules below are tried.
            if (lhsConstInfo.Equals(rhsConstInfo))
            {
                return true;
            }
			else if(lhsConstInfo.DataType == TypeClass.WORD_BLK && rhsConstInfo.DataType == TypeClass.INT_BLK
				|| lhsConstInfo.DataType == TypeClass.INT_BLK && rhsConstInfo.DataType == TypeClass.WORD_BLK)		
			{
				if(lhsConstInfo.Value64 == rhsConstInfo.Value64)
				{
					return true;
				}
			}

            // A difference in any of these three returns false at once, without the value string
            // fallback at the end.
            bool retVal = Constant.BitSize == otherConstant.Constant.BitSize &&
                          Constant.ConstantFormat == otherConstant.Constant.ConstantFormat &&
                          Constant.Width == otherConstant.Constant.Width;

            if (!retVal)
            {
                return false;
            }			
			
            // The raw value must match first; a format-specific check runs only after that and its
            // result replaces this one.
            retVal = CheckActualValue(Constant.BitSize, lhsConstInfo, rhsConstInfo);

            if (retVal)
            {
                switch (Constant.ConstantFormat)
                {
                    case Format.DT:
                        retVal = CheckS7DateAndTime(lhsConstInfo, rhsConstInfo);
                        break;
                    case Format.S7_ANY:
                        retVal = CheckAnyVal(lhsConstInfo, rhsConstInfo);
                        break;
                    case Format.STRING:
                        retVal = CheckString(lhsConstInfo, rhsConstInfo);
                        break;
                }
            }
            // Example: two constants whose raw data differ but whose value strings both read the
            // same text still compare equal.
            if (!retVal)
            {
                retVal = lhsConstInfo.ValueString == rhsConstInfo.ValueString;
            }
            return retVal;
        }
		
        private static bool CheckActualValue(uint bitSize, IInitInfo lhs, IInitInfo rhs)
        {
            bool isEqual;

            // A bit size of 1 compares booleans, 8 bytes, 16 words and 64 the 64-bit value; any
            // other size, 32 included, falls to the untyped double word.
            if (1 == bitSize)
            {
                isEqual = lhs.BoolValue == rhs.BoolValue;
            }
            else if (8 == bitSize)
            {
                isEqual = lhs.ByteValue == rhs.ByteValue;
            }
            else if (16 == bitSize)
            {
                isEqual = lhs.WordVal == rhs.WordVal;
            }
            else if (64 == bitSize)
            {
                isEqual = lhs.Value64 == rhs.Value64;
            }
            else
            {
                isEqual = lhs.DwordValUntyped == rhs.DwordValUntyped;
            }
            return isEqual;
        }

        private static bool CheckS7DateAndTime(IInitInfo lhs, IInitInfo rhs)
        {
            // Different date-time data types never match, even when they would represent the same
            // moment.
            if (lhs.DataType != rhs.DataType)
            {
                return false;
            }

            bool isEqual;
            // DTL compares down to its nanoseconds, while the plain date-and-time branch compares
            // milliseconds and weekday.
            if (lhs.DataType == TypeClass.DTL)
            {
                S7DateLTime rhsVal = rhs.DateAndLTimeVal;
                S7DateLTime lhsVal = lhs.DateAndLTimeVal;
                isEqual = lhsVal.year == rhsVal.year
                          && lhsVal.month == rhsVal.month
                          && lhsVal.day == rhsVal.day
                          && lhsVal.hours == rhsVal.hours
                          && lhsVal.minutes == rhsVal.minutes
                          && lhsVal.seconds == rhsVal.seconds
                          && lhsVal.nanoseconds == rhsVal.nanoseconds;
            }
            else if (lhs.DataType == TypeClass.DATE_AND_TIME_L)
			{			
				// This type is compared as one 64-bit number instead of field by field.
				isEqual = lhs.Value64.Equals(rhs.Value64);
			}
            else
            {
                // Every other date-time type is compared field by field, including milliseconds
                // and the milliseconds-and-weekday field.
                S7DateTime lhsVal = lhs.DateAndTimeVal;
                S7DateTime rhsVal = rhs.DateAndTimeVal;
                isEqual = lhsVal.year == rhsVal.year
                          && lhsVal.month == rhsVal.month
                          && lhsVal.day == rhsVal.day
                          && lhsVal.hours == rhsVal.hours
                          && lhsVal.minutes == rhsVal.minutes
                          && lhsVal.seconds == rhsVal.seconds
                          && lhsVal.msecs == rhsVal.msecs
                          && lhsVal.ms_wd == rhsVal.ms_wd;
            }
            return isEqual;
        }

        private static bool CheckAnyVal(IInitInfo lhs, IInitInfo rhs)
        {
            S7Any lval = lhs.AnyVal;
            S7Any rval = rhs.AnyVal;
            // ANY pointers must agree in count, data type, data block number, pointer value and
            // syntax id.
            return lval.count == rval.count
                      && lval.datatyp == rval.datatyp
                      && lval.pointer_val.DbNumber == rval.pointer_val.DbNumber
                      && lval.pointer_val.Ptr == rval.pointer_val.Ptr
                      && lval.syntax_id == rval.syntax_id;
        }

        private static bool CheckString(IInitInfo lhs, IInitInfo rhs)
        {
            bool isEqual;
            byte[] lstr = lhs.StringVal;
            byte[] rstr = rhs.StringVal;
            // Strings must match byte by byte at the same length; a null string equals only
            // another null string, and a length difference ends the loop before any byte is read.
            if (null != lstr && null != rstr)
            {
                isEqual = lstr.Length == rstr.Length;

                for (int i = 0; isEqual && i < lstr.Length; i++)
                {
                    isEqual = lstr[i] == rstr[i];
                }
            }
            else
            {
                isEqual = null == lstr && null == rstr;
            }
            return isEqual;
        }
    }
}
