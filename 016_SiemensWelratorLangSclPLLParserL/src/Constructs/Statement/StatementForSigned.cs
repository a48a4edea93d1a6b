using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
	internal class StatementForSigned : StatementForBase
	{
		/// <summary>
		/// Entries 0, 1 and 2 of valueCollectionList are the start, end and step. A start that was
		/// already seen means the loop repeats forever.
		/// </summary>
		internal override Boolean IsValueCombinationCausesInfiniteLoop(List<dynamic> valueCollectionList, TypeClass typeClass, List<Object> allBeginningValues, out Boolean isCombinationCausesInfiniteLoop, out Object newStartIndex)
		{
			newStartIndex = 0;
			
			Int64 lowerBound;
			Int64 upperBound;
			switch (typeClass)
			{
				case TypeClass.SInt:
					lowerBound = -128L;
					upperBound = 127L;
					break;

				case TypeClass.Int:
					lowerBound = -32768L;
					upperBound = 32767L;
					break;

				case TypeClass.DInt:
					lowerBound = -2147483648L;
					upperBound = 2147483647L;
					break;

				case TypeClass.LInt:
					lowerBound = Int64.MinValue;
					upperBound = Int64.MaxValue;
					break;

				default:
					throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionUnexpectedType));
			}

			var isValueCorssed = false;
			var rangeValue = upperBound - lowerBound + 1;

			// In case of forEach statement check whether the loop running for the first time
			if (allBeginningValues.Count != 0)
			{
				// If the current start was already recorded as a beginning value, the wrapped
				// counter has come back to an earlier start.
				isValueCorssed = allBeginningValues.Contains(valueCollectionList[0]);
			}
			
			if (isValueCorssed == false)
			{
				// No exceeding of valid range occured while calculating new start value
				if (CalculateNewStartIndex(upperBound, lowerBound, rangeValue, out newStartIndex, valueCollectionList))
				{
					// In Every iteration if new start index value able to create same
					// type of exception does n't allow to proceed next step
					// because exceeding in range type will be always the same
					if (allBeginningValues.Count == Int16.MaxValue)
					{
						// After 32767 recorded start values, the loop is treated as endless rather
						// than traced further.
						isCombinationCausesInfiniteLoop = true;
						return false;
					}

					// Break the infinit loop
					isCombinationCausesInfiniteLoop = false;
					return true;
				}

				// Error occured while calculation of new start value |end
				isCombinationCausesInfiniteLoop = false;
				return false;
			}

			// start point of the loop
			isCombinationCausesInfiniteLoop = true;
			return false;
		}

		private Boolean CalculateNewStartIndex(Int64 maxValue, Int64 minValue, Int64 rangeValue, out dynamic newStartIndex, List<dynamic> valueCollectionList)
		{
			var isValidityConditionOk = false;

			// Converting to Int64 first makes the sums below run in 64-bit arithmetic.
			ChangeDynamicToSpecificType(valueCollectionList, TypeCode.Int64);

			// This is the last value the counter reaches before passing the end. Start 0, end 10,
			// step 3: 10 - (10 % 3) = 9.
			var lastValue = (Int64)(valueCollectionList[0] + ((valueCollectionList[1] - valueCollectionList[0]) - ((valueCollectionList[1] - valueCollectionList[0]) % valueCollectionList[2])));
			newStartIndex = lastValue + valueCollectionList[2];

			// Controls any overflow (new start greater than the upper limit of the type)
			if (newStartIndex > maxValue)
			{
				// This wraps past the upper limit. For SInt, 130 becomes -(256 - 130) = -126.
				newStartIndex = -(rangeValue - newStartIndex);
			}
			else
			{
				// Controls any negative overflow (new start below the lower limit of the type)
				if (newStartIndex < minValue)
				{
					// This wraps below the lower limit. For SInt, -130 becomes 256 - 130 = 126.
					newStartIndex = rangeValue - Math.Abs(newStartIndex);
				}
			}

			// Start index is in the valid range now
			if (valueCollectionList[2] < 0)
			{
				// A negative step keeps running only while the counter stays at or above the end.
				isValidityConditionOk = newStartIndex >= valueCollectionList[1];
			}
			else if (valueCollectionList[2] >= 0)
			{
				isValidityConditionOk = newStartIndex <= valueCollectionList[1];
			}
			
			return isValidityConditionOk;
		}
	}
}
