namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Welrator.PlcLanguages.SclPLL;

    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

    internal abstract class StatementForBase
    {
        #region Fields

        private const int ForLoopWithStepCounterCount = 3;
        private const int ForLoopWithoutStepCounterCount = 2;
        private bool m_IsValueComparisionRequired = true;
        private TypeCode typeCode;

        #endregion Fields

        #region Protected methods

        protected StatementForBase()
        {
        }

        /// <summary>
        /// This method will detect infinite looping, validating the combination of values
        /// such as start index, end index and step counter. It will verify start, end and
        /// step counter index and if any of the combination of index cause infinite loop.
        /// </summary>
        /// <param name="valueCollectionList">Collection of Start Index, End Index, and, Step counter index values</param>
        /// <param name="typeClass">Type of For loop control variable</param>
        /// <param name="allBeginningValues">All possible values of loop control variable</param>
        /// <param name="isCombinationCausesInfiniteLoop">True if combination causes infinite loop</param>
        /// <param name="newStartIndex">in
        /// case combination cause the infinite loop new start index,
        /// to exit the infinite loop</param>
        internal abstract bool IsValueCombinationCausesInfiniteLoop(List<object> valueCollectionList,
            TypeClass typeClass, List<object> allBeginningValues, out
            bool isCombinationCausesInfiniteLoop, out object newStartIndex);

        private bool IsInputEmptyOrDecimalOrExponentialExpression(string inputString)
        {
            return string.IsNullOrEmpty(inputString) ||
                inputString.Contains(".") ||
                inputString.ToLower(System.Globalization.CultureInfo.InvariantCulture).Contains("e");
        }

        /// <summary>
        /// 1. This method will validate constant expression collection to detect problematic code situation.
        ///    Like infinite, empty or erroneous FOR loop, problematic values for STEP counter and step counter values 
        ///    provided as double, exponential or fractional expression.
        ///    
        /// 2. If code detect valid for loop it will detect for potential infinite looping in the code by skimming 
        ///    the search area by following conditions -
        ///    1. In case the step counter value is 0 a warning is reported.
        ///    2. Check whether the where for loop is getting started before to it will end. If not check whether 
        ///       step counter value will be able to route it ends or code is inherently flawed.
        ///    3. Continue checking other scenarios till specified number of scenarios.
        /// </summary>
        /// <param name="semanticManager">Semantic manager facilitate report error framework</param>
        /// <param name="constantExpressionValueCollection">Target constant expression   results.</param>
        /// <param name="conditionalExpressionsCollection">Isolated conditional expression in for loop</param>
        /// <param name="controlVarType">Type of the control variable</param>
        /// <param name="typeNode">SCLType node of the control variable</param>
        /// <returns>true if it is valid otherwise false</returns>
        internal bool PostProcessForExpressions(ISemanticManager semanticManager,
            List<string> constantExpressionValueCollection, List<ISCLExpression> conditionalExpressionsCollection,
            TypeClass controlVarType, SclTypeNode typeNode)
        {
            // Signed integer control variables are compared as Int64 and all others as UInt64.
            // Conversion must use this width so the dynamic comparisons below work on one numeric
            // type.
            this.typeCode = ((typeNode.TypeCategory & TypeCategories.AnySignedInt) ==
                TypeCategories.AnySignedInt) ? TypeCode.Int64 : TypeCode.UInt64;

            // Each bound string becomes a boxed long or ulong. Entries that cannot be compared
            // stay as int 0 and clear m_IsValueComparisionRequired.
            List<dynamic> stpBeginEndIndexInConstantForm = constantExpressionValueCollection.ConvertAll(
                new Converter<string, object>(ConvertStringTolongORUlong));

            int numberOfConstantExpressions = stpBeginEndIndexInConstantForm.Count;

            // The zero-step check keys on the raw string being non-empty. An empty step also
            // converts to 0, but it must not raise STEP008.
            if (constantExpressionValueCollection.Count == ForLoopWithStepCounterCount
                && !string.IsNullOrEmpty(constantExpressionValueCollection[2])
                && (stpBeginEndIndexInConstantForm[2] == 0))
            {
                // A step of zero is reported as a warning but still stops further checks and
                // returns false.
                semanticManager.ErrorHandler.
                    ReportSemanticWarning(MessageId.STEP008, conditionalExpressionsCollection[2]);
                return false;
            }

            // When any bound was empty, fractional or exponential, the values are only
            // placeholders, so the range and endless-loop checks are skipped and the loop is
            // accepted.
            if (m_IsValueComparisionRequired)
            {
                // The count always equals the number of input strings, so an empty step string
                // still takes the three-value path with a step of 0.
                if (numberOfConstantExpressions == ForLoopWithStepCounterCount)
                {
                    if (!ValidateCombinationOfExpressionValuesAndDetectInfiniteLoopWithStepCounter(semanticManager,
                        conditionalExpressionsCollection, controlVarType, stpBeginEndIndexInConstantForm))
                    {
                        return false;
                    }
                }
                else if (numberOfConstantExpressions == ForLoopWithoutStepCounterCount)
                {
                    if (!ValidateCombinationOfExpressionValuesAndDetectInfiniteLoopWithoutStepCounter(semanticManager,
                                conditionalExpressionsCollection, controlVarType, stpBeginEndIndexInConstantForm))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This method validate for loop conditional expressions by detecting potential infinite looping, 
        /// where expression number STEP022 and STEP025.
        /// </summary>
        /// <param name="semanticManager">Semantic manager to interconnected with error reporting framework</param>
        /// <param name="conditionalExpressionsCollection">Collection containing for loop all three conditional expressions</param>
        /// <param name="controlVarType">Control variable class, tells upto which bit it can hold the values</param>
        /// <param name="constantExpressionValueInULongIntFormatList">Collection containing for loop all three conditional arguments/values</param>
        /// <returns>false if the logic has reported any errors otherwise true</returns>
        private bool ValidateCombinationOfExpressionValuesAndDetectInfiniteLoopWithoutStepCounter(
            ISemanticManager semanticManager, List<ISCLExpression> conditionalExpressionsCollection,
            TypeClass controlVarType, List<object> constantExpressionValueInULongIntFormatList)
        {
            /// The underlying algorithm is managed by the structure of FOR loop in SCL, where following points in consideration
            /// 1. after the end br, FOR loop will be executed.
            /// 2. Control variable will be incremented by 1 and code will check whether it crosses the end br, if once it will cross the end br,
            ///    control will come out of the for loop.
            constantExpressionValueInULongIntFormatList.Add(1);

            // With an implicit step of 1, only start greater than end is rejected. For example, 5
            // TO 3 fails, while 3 TO 3 runs once and passes.
            if (!ValidateCombinationOfExpressionValuesRelatedToMessageID(
                constantExpressionValueInULongIntFormatList, MessageId.STEP022))
            {
                /// This logic will check prohibited condition for for loop to avoid Erroneous and empty for-loop.
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STEP022, conditionalExpressionsCollection[1]);
                return false;
            }

            // Index 1 selects the end expression for any STEP025 report, because a loop without BY
            // has no third expression.
            return this.DetectInfiniteLoopsWithStepCounter(semanticManager,
                    conditionalExpressionsCollection, constantExpressionValueInULongIntFormatList, controlVarType, 1);
        }

        /// <summary>
        /// 1. First validate for loop constant expressions to detect anormalies.
        ///    1. First constant expression (begin value)
        ///    2. Second constant expression (end value)
        ///    3. Third constant expression (step counter value)
        /// 2. If all expression values are valid than detect potential infinite loop.
        /// </summary>
        /// <param name="semanticManager">Semantic manage facilitate to interconnect with reporet framework</param>
        /// <param name="conditionalExpressionsCollection">List isolated conditional expressions</param>
        /// <param name="controlVarType">Control variable type</param>
        /// <param name="constantExpressionValueInULongIntFormatList">List containing constant values</param>
        /// <returns>true if no error</returns>
        private bool ValidateCombinationOfExpressionValuesAndDetectInfiniteLoopWithStepCounter(ISemanticManager semanticManager,
            List<ISCLExpression> conditionalExpressionsCollection, TypeClass controlVarType,
            List<object> constantExpressionValueInULongIntFormatList)
        {
            // The start must not be on the far side of the end relative to the step's sign. For
            // example, 5 TO 3 BY 1 and -5 TO 3 BY -2 both fail. Equal bounds pass whatever the
            // step.
            if (!ValidateCombinationOfExpressionValuesRelatedToMessageID(
                constantExpressionValueInULongIntFormatList, MessageId.STEP026))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STEP026, conditionalExpressionsCollection[2]);
                return false;
            }

            // Index 2 attaches any STEP025 report to the step expression.
            return this.DetectInfiniteLoopsWithStepCounter(semanticManager, conditionalExpressionsCollection,
                                constantExpressionValueInULongIntFormatList, controlVarType, 2);
        }

        /// <summary>
        /// Thsi method does further processing to detect potential infinite if for loop has third conditional expression.
        /// </summary>
        /// <param name="semanticManager">I-SemanticManager instance makes interconnect with error reporting system</param>
        /// <param name="conditionalExpressionsCollection">List of conditional expressions</param>
        /// <param name="constantExpressionValueInULongIntFormatList">Collection of conditional values in ulongint type</param>
        /// <param name="controlVarType">Class of control variable is being used in for loop</param>
        /// <param name="collectionIndex">Index of the conditional expression in the conditional expression collection</param>
        /// <returns>false in case of potential infinite loop detection</returns>
        private bool DetectInfiniteLoopsWithStepCounter(ISemanticManager semanticManager,
            List<ISCLExpression> conditionalExpressionsCollection,
            List<object> constantExpressionValueInULongIntFormatList, TypeClass controlVarType, int collectionIndex)
        {
            /// If it is PlusCpu the problem of infinite loop will be handled at runtime
            /// So don't go with detecting infinite loop at compile time
            if (UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                return true;
            }
            // This runs only after the direction check has passed, so a start that already points
            // the wrong way never reaches the endless-loop search.
            if (IsValueCombinationCausesInfiniteLoop(constantExpressionValueInULongIntFormatList, controlVarType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STEP025, conditionalExpressionsCollection[collectionIndex]);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method will detect infinite looping, validating the combination of values
        /// such as start index, end index and step counter. It will verify start, end and
        /// step counter index and if any of the combination of index cause infinite loop.
        /// </summary>
        /// <param name="valueCollectionList">
        /// Collection of Start Index, End Index, and, Step counter index values
        /// </param>
        /// <param name="typeClass">Type of For loop control variable</param>
        /// <returns>true if the combination causes an infinite loop</returns>
        private bool IsValueCombinationCausesInfiniteLoop(List<object> valueCollectionList, TypeClass typeClass)
        {
            List<object> allPossibleStartValues = new List<object>();
            bool isCombinationCausesInfiniteLoop = false;
            bool tryValueCombination = true;
            object newStartIndex = 0;

            // The loop ends only when the abstract overload returns false. Every start value tried
            // is recorded in allPossibleStartValues, so an implementation can use that history to
            // stop revisiting values.
            while (tryValueCombination)
            {
                // The first pass uses the start value as written. Substitution starts only once a
                // start value has been recorded.
                if (allPossibleStartValues.Count != 0)
                {
                    // Each later pass replaces only the start value with the one the abstract
                    // overload proposed, so end and step stay fixed across passes. This mutates
                    // the caller's list in place.
                    valueCollectionList.RemoveAt(0);
                    valueCollectionList.Insert(0, newStartIndex);
                }

                tryValueCombination = IsValueCombinationCausesInfiniteLoop(valueCollectionList,
                    typeClass, allPossibleStartValues, out isCombinationCausesInfiniteLoop, out newStartIndex);

                allPossibleStartValues.Add(valueCollectionList[0]);
            }

            return isCombinationCausesInfiniteLoop;
        }

        /// <summary>
        /// This logic will validate double check value expressions against potential infinite loop and prohibited combination for 
        /// FOR loop. This method will compare the constant expressions based on the message identified provided.
        /// Example:
        /// If messageId is MessageId.STEP026, it will fail on two conditions -
        /// 1. First condition (begin value) is greater than second condition (end value) and
        ///    third condition (step counter value) is greater than 0, or
        /// 2. First condition (begin value) is less than second condition (end value) and
        ///    third condition (step counter value) is less than 0.
        /// Example:  FOR i := 5 TO 3 BY 1 DO 
        /// second example : FOR i := -5 TO 3 BY -2 DO
        /// If messageId is MessageId.STEP022, it will fail if begin value is greater than end value.
        /// </summary>
        /// <param name="ulongList">Collection containing ulongint type values</param>
        /// <param name="messageId">Message id, if STEP022 or STEP026</param>
        /// <returns>true if comparison doesn't prevail otherwise false</returns>
        private bool ValidateCombinationOfExpressionValuesRelatedToMessageID(List<object> ulongList, MessageId messageId)
        {
            /// FOR loop constant first, second and third values.
            dynamic constantValueFirst = ulongList[0];
            dynamic constantValueSecond = ulongList[1];
            dynamic stepCounterValue = ulongList[2];

            /// The reason why three list values interpreted because of detecting all the values in single iteration.
            if (messageId == MessageId.STEP026)
            {
                // Both operands hold the same integer type chosen by typeCode, while the literal 0
                // is an int. Under dynamic binding, an unsigned step can never be less than 0.
                if ((constantValueFirst > constantValueSecond && stepCounterValue > 0) ||
                         (constantValueFirst < constantValueSecond && stepCounterValue < 0))
                {
                    return false;
                }
            }
            else if (messageId == MessageId.STEP022)
            {
                // Only ordering matters here, because the step is the fixed 1 appended by the
                // caller.
                if (constantValueFirst > constantValueSecond)
                {
                    return false;
                }
            }
            // Message ids other than STEP026 and STEP022 always pass.
            return true;
        }

        /// <summary>
        /// Convert string to either long or ulong type. The logic decides this on the basis of the inultimate control type.
        /// </summary>
        /// <param name="inputString">String expression to be converted to long or ulong type</param>
        /// <returns>Converted value to long or ulong type.</returns>
        protected object ConvertStringTolongORUlong(object inputString)
        {
            object returnedValue = 0;

            // An empty, fractional or exponential bound is left as 0 and switches off the later
            // range and endless-loop comparisons for this instance. The flag is never set back to
            // true, so it stays off for every later call on the same object.
            if (IsInputEmptyOrDecimalOrExponentialExpression((string)inputString))
            {
                this.m_IsValueComparisionRequired = false;
            }
            else
            {
                try
                {
                    // Conversion follows the typeCode picked in PostProcessForExpressions, so that
                    // field must be set before this runs. A negative literal for an unsigned
                    // control variable raises OverflowException here, which surfaces as a
                    // ParserException.
                    returnedValue = Convert.ChangeType(inputString, this.typeCode);
                }
                catch (FormatException exception)
                {
                    // Format and overflow failures are turned into a ParserException carrying the
                    // original message. The original exception itself is not kept, only its inner
                    // exception.
                    throw new ParserException(exception.Message, exception.InnerException);
                }
                catch (OverflowException exception)
                {
                    throw new ParserException(exception.Message, exception.InnerException);
                }
            }
            return returnedValue;
        }
        /// <summary>
        /// Convert to type object as a direct convert to Int64 or UInt64 is not available
        /// </summary>
        /// <param name="lstValueCollectionList">Values to be converted in place</param>
        /// <param name="typeCode">Target type of the values</param>
        protected void ChangeDynamicToSpecificType(List<Object> lstValueCollectionList, TypeCode typeCode)
        {
            for (int i = 0; i < lstValueCollectionList.Count; ++i)
            {
                // Each element is converted in place to typeCode, so after the call every item is
                // boxed as that exact type.
                lstValueCollectionList[i] = Convert.ChangeType(lstValueCollectionList[i], typeCode);
            }
        }

        #endregion Protected methods

    }

}
