/*
 * Four-byte native value type that has only a destroy hook, which is passed to NativeHalf.dje.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(64)]
internal struct eq
{
	[SpecialName]
	public static unsafe void MarshalDestroy(eq* value)
	{
		NativeHalf.dje(value);
	}
}
