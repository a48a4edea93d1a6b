namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
	using API.TypeSystem;
	using Logic.SCLTypeSystem;
	using Siemens.Welrator.PlcLanguages.SclPLL;
	using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides the data for StatementForUnsigned
	/// </summary>
	internal class StatementForUnsigned : StatementForBase
	{
		/// <summary>
		/// This method checks all permutations over start value, end value and step value. For permutations which result in an infinite loop, the 'isCombinationCausesInfiniteLoop'
		/// is set to true and the loop is not checked for such scenario.
		/// </summary>
		/// <param name="valueCollectionList">
		/// This collection contains a set of instances (3) of an object type. The collection's first element is the start value, second element is end value and the third the step value, ensuring the order
		/// at the method of calculating the permutations.
		/// </param>
		/// <param name="typeClass">Type of data</param>
		/// <param name="allBeginningValues">Recently calculated belonging to several values, so permutations can be avoided</param>
		/// <param name="isCombinationCausesInfiniteLoop">Indication of combined infinite loop</param>
		/// <param name="newStartIndex">New start index after modification of step. Pass null when not used.</param>
		/// <returns> The currently processed collection satisfies the loop condition is true, false otherwise.</returns>
		internal override bool IsValueCombinationCausesInfiniteLoop(List<object> valueCollectionList, TypeClass typeClass, List<object> allBeginningValues, out bool isCombinationCausesInfiniteLoop, out object newStartIndex)
		{
			// This gives the out value a default for the paths where no new start is computed.
			newStartIndex = 0;
			ulong upperTypeBoundary;
			ulong lowerTypeBoundary;
			switch (typeClass)
			{
				case TypeClass.BYTE:
					lowerTypeBoundary = (ulong)byte.MinValue;
					upperTypeBoundary = (ulong)byte.MaxValue;
					break;
				case TypeClass.WORD:
					lowerTypeBoundary = (ulong)ushort.MinValue;
					upperTypeBoundary = (ulong)ushort.MaxValue;
					break;
				case TypeClass.DWORD:
					lowerTypeBoundary = (ulong)uint.MinValue;
					upperTypeBoundary = (ulong)uint.MaxValue;
					break;
				case TypeClass.LWORD:
					lowerTypeBoundary = ulong.MinValue;
					upperTypeBoundary = ulong.MaxValue;
					break;
				default:
					// Only the four unsigned bit-string types are valid here, and any other type
					// is a semantic error.
					throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionUnexpectedType, null));
			}

			bool isPropertyMatched = false;
			// This is the count of values in the type, for example 256 for BYTE, and it is used
			// for the wrap-around.
			ulong rangeValue = upperTypeBoundary - lowerTypeBoundary + 1;

			// If this start value was already seen, the loop has come back to an earlier start, so
			// the combination is treated as endless.
			if (allBeginningValues.Count != 0)
			{
				isPropertyMatched = allBeginningValues.Contains(valueCollectionList[0]);
			}

			if (!isPropertyMatched)
			{
				if (this.CalculateNewStartIndex(upperTypeBoundary, rangeValue, out newStartIndex, valueCollectionList))
				{
					// Once the list of starts holds this many entries, the search stops and the
					// combination is reported as endless.
					if (allBeginningValues.Count == 65535)
					{
						isCombinationCausesInfiniteLoop = true;
						return false;
					}

					isCombinationCausesInfiniteLoop = false;
					return true;
				}

				isCombinationCausesInfiniteLoop = false;
				return false;
			}

			isCombinationCausesInfiniteLoop = true;
			return false;
		}

		/// <summary>
		/// This method calculates the value following the last value reached by the loop. When this value exceeds the maximal value of the datatype,
		/// it wraps around by the number of possible values.
		/// </summary>
		/// <param name="maxValue">Maximal value</param>
		/// <param name="rangeValue">number of possible values for datatype</param>
		/// <param name="newStartIndex">New start index after modification of step</param>
		/// <param name="valueCollectionList">Collection contains the start value, end value and step value</param>
		/// <returns>Return true when the new start index does not exceed the end value, false otherwise</returns>
		private bool CalculateNewStartIndex(ulong maxValue, ulong rangeValue, out dynamic newStartIndex, List<dynamic> valueCollectionList)
		{
			// All three values are converted to ulong first, so the dynamic arithmetic below is
			// done in unsigned 64-bit. A zero step makes the modulo below throw.
			this.ChangeDynamicToSpecificType(valueCollectionList, TypeCode.UInt64);
			// This is the last value the loop reaches: start plus the largest multiple of step
			// that fits in end minus start. For example, start 0, end 10, step 3 gives 10 - 10 % 3
			// = 9, so the last value is 9.
			ulong lastValue = valueCollectionList[0] + ((valueCollectionList[1] - valueCollectionList[0]) - ((valueCollectionList[1] - valueCollectionList[0]) % valueCollectionList[2]));
			// This is the value after the last pass. With BYTE, start 250, end 255 and step 10,
			// the last value is 250 and this gives 260.
			newStartIndex = lastValue + valueCollectionList[2];
			if (newStartIndex > maxValue)
			{
				// The value wraps around by the number of values in the type, so 260 becomes 4 for
				// BYTE.
				newStartIndex = newStartIndex - rangeValue;
			}

			// If the wrapped value is still within the end, the counter lands back inside the
			// range and the loop goes on.
			return newStartIndex <= valueCollectionList[1];
		}
	}
}
