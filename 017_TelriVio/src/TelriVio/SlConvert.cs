/*
 * Internal class with no members beyond an empty public constructor.
 */
using System.Runtime.CompilerServices;

namespace TelriVio
{
	internal class SlConvert
	{
		public SlConvert()
		{
		}
	}
}
