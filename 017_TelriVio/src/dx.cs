/*
 * Four-byte native value type whose copy is a plain copy of its single int; it has no destroy
 * hook.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct dx
{
	[SpecialName]
	public static unsafe void MarshalCopy(dx* target, dx* source)
	{
		*(int*)target = *(int*)source;
	}
}
