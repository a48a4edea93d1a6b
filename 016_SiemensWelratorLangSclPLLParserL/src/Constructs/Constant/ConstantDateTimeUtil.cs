/*
 * Checks SCL date and time constant text against fixed ranges and formats. Time, LTime, S5Time,
 * TOD and LTOD values are parsed from strings and compared with inclusive bounds, and TOD text is
 * also split into hours, minutes, seconds and fraction, each checked on its own. For assignments
 * into a struct member, the member's display name picks a DTL field rule for the right-hand
 * constant. One shared instance is reached through GetInstance, and it holds only constants, so
 * calls are independent and can come in any order.
 */
using System;
using System.Globalization;

using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using ISymbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    internal class ConstantDateTimeUtil
    {
        /// <summary>
        /// Built once by the static constructor and handed out by GetInstance; the private
        /// constructor keeps other code from making more.
        /// </summary>
        private static readonly ConstantDateTimeUtil m_Instance;
        const long m_MinYearAllowedForDate = 1990;
        const long m_MaxYearAllowedForDate = 2168;
        const long m_MinYearAllowedForDT = 1990;
        const long m_MaxYearAllowedForDT = 2089;
        /// <summary>
        /// Year bounds applied by IsValidYearForDTL.
        /// </summary>
        const long m_MinYearAllowedForDTL = 1970;
        const long m_MaxYearAllowedForDTL = 2554;
        const long m_MinMonthAllowed = 1;
        const long m_MaxMonthAllowed = 12;
        const long m_MinDayAllowed = 1;
        const long m_MaxDayAllowed = 31;
        const long m_MinWeekDayAllowed = 1;
        const long m_MaxWeekDayAllowed = 7;
        const double m_TimeOfDayLowerBound = 0d;
        /// <summary>
        /// One day in milliseconds minus one: 24 × 3600 × 1000 − 1 = 86 399 999.
        /// </summary>
        const double m_TimeOfDayUpperBound = 86399999d;
        const double m_LongTimeOfDayLowerBound = 0d;
        /// <summary>
        /// One day in nanoseconds minus one: 86 400 × 10^9 − 1 = 86 399 999 999 999.
        /// </summary>
        const double m_LongTimeOfDayUpperBound = 86399999999999d;
        const double m_S5TimeLowerBound = 0d;
        const double m_S5TimeUpperBound = 9990000d;
        /// <summary>
        /// The Int32 range, applied to the value parsed as a double.
        /// </summary>
        const double m_TimeLowerBound = -2147483648d;
        const double m_TimeUpperBound = 2147483647d;
        /// <summary>
        /// The full Int64 range, so these bounds never reject a value that long.TryParse accepted.
        /// </summary>
        const long m_LtimeLowerBound = long.MinValue;
        const long m_LtimeUpperBound = long.MaxValue;
        const long m_MaxHoursAllowed = 23;
        const long m_MaxMinutesAllowed = 59;
        const long m_MaxSecondsAllowed = 59;
        const long m_MaxMilliSecondsAllowed = 999;
        /// <summary>
        /// Upper limit for the DTL nanosecond field.
        /// </summary>
        const long m_MaxNanoSecondsAllowed = 999999999;
        static ConstantDateTimeUtil() //COP_420_Warning
        {
            m_Instance = new ConstantDateTimeUtil();
        }
		// NOTE: To avoid Fxcop warning.
        ConstantDateTimeUtil()
        {
        }
        public static ConstantDateTimeUtil GetInstance
        {
            get
            {
                return m_Instance;
            }
        }
        /// <summary>
        /// Parses with NumberStyles.Any, which also accepts signs, surrounding whitespace, group
        /// separators and exponents, then tests the Int32 bounds inclusively. For example,
        /// "2147483647" passes, "2147483648" fails, and text that does not parse fails.
        /// </summary>
        internal bool ValidateRangeForTime(string value)
        {
            bool isWithinRange = false;
            double doubleVal; //COP_421_Ignore
            // Check is value is between the bounds specified by IEC 61131-3
            if (!double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal))
            {
                return isWithinRange;
            }
            if (doubleVal >= m_TimeLowerBound && doubleVal <= m_TimeUpperBound)
            {
                isWithinRange = true;
            }
            return isWithinRange;
        }
        /// <summary>
        /// Because the bounds equal long's own range, the result is simply whether the text parses
        /// as a long; "9223372036854775808" fails to parse and so returns false.
        /// </summary>
        internal bool ValidateRangeForLTime(string value)
        {
            bool isWithinRange = false;
            long longInt; //COP_421_Ignore
            // Check is value is between the bounds specified by IEC 61131-3
            if (!long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out longInt) || (longInt < m_LtimeLowerBound) || (longInt > m_LtimeUpperBound))
            {
                return isWithinRange;
            }
            isWithinRange = true;
            return isWithinRange;
        }
        /// <summary>
        /// First the value must lie in 0 to 9 990 000 inclusive. Only when that holds and name
        /// begins with "t" or "T" is the digit-granularity rule of ValidateRangeForS5TimeRange
        /// applied as well.
        /// </summary>
        internal bool ValidateRangeForS5Time(string value, string name)
        {
            bool isWithinRange = false;
            double doubleVal; //COP_421_Ignore
            // Check is value is between the bounds specified by IEC 61131-3
            if (!double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal))
            {
                return isWithinRange;
            }
            if (doubleVal >= m_S5TimeLowerBound && doubleVal <= m_S5TimeUpperBound)
            {
                isWithinRange = true;
            }
            if (isWithinRange && name.StartsWith("t", true, CultureInfo.InvariantCulture))
            {
                ValidateRangeForS5TimeRange(value, ref isWithinRange);
            }
            return isWithinRange;
        }
        /// <summary>
        /// Lowers isWithinRange when the value is finer than its digit count allows. Two to four
        /// digits need a multiple of 10, five a multiple of 100, six of 1000 and seven of 10 000.
        /// Any other length fails. For example, "1230" passes, "12345" fails because 12345 % 100 =
        /// 45, and "5" fails on length alone. The flag is only ever cleared here, never set.
        /// </summary>
        private void ValidateRangeForS5TimeRange(string value, ref bool isWithinRange)
        {
            int intVal; //COP_421_Ignore
            intVal = int.Parse(value,CultureInfo.InvariantCulture);
            if (value.Length == 2 || value.Length == 3 || value.Length == 4)
            {
                if (intVal % 10 != 0)
                {
                    isWithinRange = false;
                    return;
                }
            }
            else if (value.Length == 5)
            {
                if (intVal % 100 != 0)
                {
                    isWithinRange = false;
                    return;
                }
            }
            else if (value.Length == 6)
            {
                if (intVal % 1000 != 0)
                {
                    isWithinRange = false;
                    return;
                }
            }
            else if (value.Length == 7)
            {
                if (intVal % 10000 != 0)
                {
                    isWithinRange = false;
                    return;
                }
            }
            else
            {
                isWithinRange = false;
            }
        }
        ///<internalonly/> 
        /// <summary>
        /// Return True 
        /// if Value specified is between the bounds specified
        /// </summary>
        /// <returns>True,if value is within range else false</returns>
        internal bool ValidateRangeForTOD(string value,Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode constNode)
        {
            bool isWithinRange = false;
            // constNode may be null, so its base text is read only when the node exists; the null
            // test on the next line then guards the part checks.
            string constNodeBaseText = constNode != null ? (constNode.TEBase != null? constNode.TEBase:constNode.Text) : null;
            // When a node is present, its text must pass the hour/minute/second/fraction check
            // before the numeric value is looked at; both checks must succeed.
            if((constNode != null) && !ValidateHoursMinutesSecsMilliSecsForTOD(constNodeBaseText,constNode.SI))
            {
                isWithinRange = false;
                return isWithinRange;
            }

            double doubleVal; //COP_421_Ignore
            // Check is value is between the bounds specified by IEC 61131-3
            if (!double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal))
            {
                return isWithinRange;
            }
            // The numeric value must lie between 0 and one day in milliseconds minus one.
            if (doubleVal >= m_TimeOfDayLowerBound && doubleVal <= m_TimeOfDayUpperBound)
            {
                isWithinRange = true;
            }
            return isWithinRange;
        }
        ///<internalonly/> 
        /// <summary>
        /// Return True 
        /// if Value specified is between the bounds specified
        /// </summary>
        /// <returns>True,if value is within range else false</returns>
        internal bool ValidateRangeForLTOD(string value)
        {
            // A single condition: the text parses as a double and lies between 0 and one day in
            // nanoseconds minus one.
            bool isWithinRange = false;
            double doubleVal; //COP_421_Ignore
            // Check is value is between the bounds specified by IEC 61131-3
            if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal) && 
                doubleVal >= m_LongTimeOfDayLowerBound && doubleVal <= m_LongTimeOfDayUpperBound)
            {
                isWithinRange = true;
            }
            return isWithinRange;
        }
        /// <summary>
        /// function to decide whether leftExpression and rightExpression can be
        /// assigned in case of DTL struct left part
        /// </summary>
        /// <param name="leftExpression">node corresponding to left side of assignment oprtation</param>
        /// <param name="leftSymbol">Symbol corresponding to leftExpression </param>
        /// <param name="rightExpression">node corresponding to right side of assignment oprtation</param>
        /// <returns>a - true if the both can be assigned or assignment information can not be retrieved
        /// a - false if assignment is not possible</returns>
        public bool IsValidStructuredDTLForAssignment(ISCLExpression leftExpression, ISymbol leftSymbol, ISCLExpression rightExpression, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            bool isValidDTLAssignment = false;
            // When the left side is not a member access on a struct, there is nothing DTL-specific
            // to check and the assignment is allowed.
            if (!IsValidStructuredDTLExpression(leftExpression, legacyIdentInfoTypeTranslator))
            {
                return true;
            }
            ISCLExpression tempRightExpression = null;
            // A Terminal right side is reduced to its primary expression through TreeTraveller,
            // and a Constant is used directly. Any other kind is left unvalidated and allowed by
            // the else branch below.
            if (rightExpression.SI == SCL_SYNTAXINFOTYPE.Terminal)
            {
                tempRightExpression = TreeTraveller.GetInstance.GetPrimcExpression(rightExpression);
            }
            else if (rightExpression.SI == SCL_SYNTAXINFOTYPE.Constant)
            {
                tempRightExpression = rightExpression;
            }
            if (tempRightExpression != null)
            {
                ISCLNode rightConstantNode = tempRightExpression.FirstChild;
                // The left symbol's display name picks the field rule, and the right constant's
                // ConstantInfo value text is the value checked.
                isValidDTLAssignment = IsDTLConstantInRange(leftSymbol.BasicInfo.DisplayName, rightConstantNode.Symbol.ConstantInfo?.ValueText);
            }
            else
            {
                // Do not validate if any semantic error occur in any of left and right expression
                isValidDTLAssignment = true;
            }
            return isValidDTLAssignment;
        }
        private bool IsValidStructuredDTLExpression(ISCLExpression leftExpression, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            bool isValidDTLExp = false;
            ISCLNode structVariableNode = TreeTraveller.GetInstance.GetStructVariableNode(leftExpression, legacyIdentInfoTypeTranslator);
            // The member node found by TreeTraveller must hang under a Dot node; otherwise the
            // left side is not treated as a struct member.
            if (structVariableNode == null || ((ISCLBaseNode)structVariableNode.Parent).SI != SCL_SYNTAXINFOTYPE.Dot)
            {
                return isValidDTLExp = false;
            }
            ISCLExpression firstChild = structVariableNode.Parent.FirstChild as ISCLExpression;
            // The object on the left of the dot must have TypeClass.Struct for the member check to
            // apply.
            if (firstChild != null && firstChild.SplType.TypeClass == TypeClass.Struct)
            {
                return isValidDTLExp = true;
            }
            return isValidDTLExp;
        }
        private bool IsDTLConstantInRange(string leftName, string value)
        {
            
            bool isWithinRange = false;
            // Lower-casing and trimming make " Year " and "YEAR" both match "year". A member name
            // outside the listed cases hits no case, so it returns false.
            string tempLeftName = leftName.ToLower(CultureInfo.InvariantCulture).Trim();

            try
            {
                switch (tempLeftName)
                {
                    case "year":
                        isWithinRange = IsValidYearForDTL(value);
                        break;
                    case "month":
                        isWithinRange = IsValidMonthForDTL(value);
                        break;
                    case "day":
                        isWithinRange = IsValidDayForDTL(value);
                        break;
                    case "weekday":
                        isWithinRange = IsValidWeekDayForDTL(value);
                        break;
                    case "hour":
                        isWithinRange = IsValidHourForDTL(value);
                        break;
                    case "minute":
                        isWithinRange = IsValidMinuteForDTL(value);
                        break;
                    case "second":
                        isWithinRange = IsValidSecondForDTL(value);
                        break;
                    case "nanosecond":
                        isWithinRange = IsValidNanoSecondForDTL(value);
                        break;
                }
            }
            catch (OverflowException)
            {
                isWithinRange = false;
            }
            return isWithinRange;
        }
        /// <summary>
        /// The year must parse as a long and lie in 1970 to 2554; "2000" passes and "1969" fails.
        /// </summary>
        private bool IsValidYearForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= m_MinYearAllowedForDTL && res <= m_MaxYearAllowedForDTL)
                {
                   return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The month must lie in 1 to 12, so "0" and "13" fail.
        /// </summary>
        private bool IsValidMonthForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= m_MinMonthAllowed && res <= m_MaxMonthAllowed)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The day must lie in 1 to 31 regardless of month, so "31" passes even for a 30-day month.
        /// </summary>
        private bool IsValidDayForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= m_MinDayAllowed && res <= m_MaxDayAllowed)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The weekday must lie in 1 to 7.
        /// </summary>
        private bool IsValidWeekDayForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= m_MinWeekDayAllowed && res <= m_MaxWeekDayAllowed)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The hour must lie in 0 to 23; negative values fail because of the lower bound of 0.
        /// </summary>
        private bool IsValidHourForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= 0 && res <= m_MaxHoursAllowed)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The minute must lie in 0 to 59.
        /// </summary>
        private bool IsValidMinuteForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= 0 && res <= m_MaxMinutesAllowed)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The second must lie in 0 to 59.
        /// </summary>
        private bool IsValidSecondForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= 0 && res <= m_MaxSecondsAllowed)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The nanosecond must lie in 0 to 999 999 999.
        /// </summary>
        private bool IsValidNanoSecondForDTL(string value) //COP_421_Ignore
        {
            long res; //COP_421_Ignore
            if (long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
            {
                if (res >= 0 && res <= m_MaxNanoSecondsAllowed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits the text on ':' into hours, minutes and seconds, with an optional fraction after
        /// '.', and checks that each part parses and lies within its limit. For example,
        /// "23:59:59.999" passes, while "24:00:00" fails because the hours exceed 23.
        /// </summary>
        private bool ValidateHoursMinutesSecsMilliSecsForTOD(string constNodeBaseText,
                                                        SCL_SYNTAXINFOTYPE siType)
        {
            bool isWithinRange = true;
            // By default the fraction may be at most 999; for ConstantTimeOfDay it may be as large
            // as 999 999 999.
            ulong maximumMilliOrNanoSecondsAllowed = 999ul;
            bool isHoursValid = true;
            bool isMinutesValid = true;
            bool isSeondsValid = true;
            bool isMillOrNanoSecondsValid = true;

            if(siType == SCL_SYNTAXINFOTYPE.ConstantTimeOfDay)
            {
                maximumMilliOrNanoSecondsAllowed = 999999999ul;
            }
            //Split constNodeBaseText into 3 parts
            string[] splittedText = constNodeBaseText.Split(':');
            // Exactly three colon-separated parts are required, so "12:30" and "1:2:3:4" both
            // fail.
            if(splittedText.Length== 3)
            {
                //if the length is 3, check validity of each element in the string array
                //Check for predefined hexa decimal constatnt with 16#Value
                //16#Value--> will be only in hours field
                if (splittedText[0].Contains("#"))
                {
                    // Everything up to and including the first '#' is dropped from the hours part,
                    // so "16#12" leaves "12", which is then parsed as a decimal number.
                    splittedText[0] = splittedText[0].Substring(splittedText[0].IndexOf('#') + 1);
                }

                ulong numberOfHours = 0ul;
                ulong numberOfMinutes = 0ul;
                ulong numberOfSeconds = 0ul;
                ulong numberOfMilliOrNanoSeconds = 0ul;


                isHoursValid = ulong.TryParse(splittedText[0], NumberStyles.Any, CultureInfo.InvariantCulture, out numberOfHours);

                //Read minutes
                isMinutesValid = ulong.TryParse(splittedText[1], NumberStyles.Any, CultureInfo.InvariantCulture, out numberOfMinutes);
                //Read seconds and millisecs if exist
                if (splittedText[2].Contains("."))
                {
                    // The fraction digits are compared as a whole number, not scaled, so ".5"
                    // counts as 5 and ".500" as 500.
                    string[] splittedsecondsandmillisecs = splittedText[2].Split('.');
                    isSeondsValid = ulong.TryParse(splittedsecondsandmillisecs[0], NumberStyles.Any, CultureInfo.InvariantCulture, out numberOfSeconds);
                    isMillOrNanoSecondsValid = ulong.TryParse(splittedsecondsandmillisecs[1], NumberStyles.Any, CultureInfo.InvariantCulture, out numberOfMilliOrNanoSeconds);

                }
                else
                {
                    // With no fraction, the seconds parse result is stored in the fraction flag
                    // while the seconds flag stays true; because all four flags are combined with
                    // AND, the outcome is the same.
                    isMillOrNanoSecondsValid = ulong.TryParse(splittedText[2], NumberStyles.Any, CultureInfo.InvariantCulture, out numberOfSeconds);
                }

                // Check whether the number of hours is less than or equal to 23.
                // Check whether the number of minutes is less than or equal to 59.
                // Check whether the number of seconds is less than or equal to 59
                // Check whether the number of millisecs is less than or equal to 999                //
                if (!isValidForTOD(isHoursValid, isMinutesValid, isSeondsValid, isMillOrNanoSecondsValid))
                {
                    //error not given here. since the flase return value will indicate invalid text/value then 
                    //error to be chosen accordingly by caller
                    isWithinRange = false;
                    return isWithinRange;
                }
                if (!isValidForTODRange(numberOfHours, numberOfMinutes, numberOfSeconds, numberOfMilliOrNanoSeconds,
                    maximumMilliOrNanoSecondsAllowed))
                {
                    //error not given here. since the flase return value will indicate invalid text/value
                    //error to be chosen accordingly by caller
                    isWithinRange = false;
                    return isWithinRange;

                } 
            }
            else
            {
                //not valid todtext/value
                isWithinRange = false;
            }
            return isWithinRange;

        }
        /// <summary>
        /// True only when every part parsed.
        /// </summary>
        private bool isValidForTOD(bool isHoursValid, bool isMinutesValid, bool isSeondsValid, bool isMillOrNanoSecondsValid)
        {
            return isHoursValid && isMinutesValid && isSeondsValid && isMillOrNanoSecondsValid;
        }
        /// <summary>
        /// Applies the limits 23 hours, 59 minutes and 59 seconds, plus the given fraction maximum,
        /// to the parsed parts.
        /// </summary>
        private bool isValidForTODRange(ulong numberOfHours, ulong numberOfMinutes,
                        ulong numberOfSeconds, ulong numberOfMilliOrNanoSeconds,
                        ulong maximumMilliOrNanoSecondsAllowed)
        {
            if ((numberOfHours > 23ul) ||
                numberOfMinutes > 59ul ||
                numberOfSeconds > 59ul ||
                numberOfMilliOrNanoSeconds > maximumMilliOrNanoSecondsAllowed)
            {
                return false;
            }
            return true;
        }
    }
}
