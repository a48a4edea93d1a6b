/*
 * Four-byte native value type whose copy is a plain copy of its single int; it has no destroy
 * hook.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ed
{
	[SpecialName]
	public static unsafe void MarshalCopy(ed* target, ed* source)
	{
		*(int*)target = *(int*)source;
	}
}
