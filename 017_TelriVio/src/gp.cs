/*
 * Four-byte native value type whose copy is passed to NativeHalf.eha and whose destruction is
 * passed to NativeHalf.ehb.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct gp
{
	[SpecialName]
	public static unsafe void MarshalCopy(gp* target, gp* source)
	{
		NativeHalf.eha(target, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(gp* value)
	{
		NativeHalf.ehb(value);
	}
}
