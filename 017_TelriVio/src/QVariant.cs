/*
 * Sixteen-byte native QVariant value type for interop; copying is passed to NativeHalf.ejj and
 * destruction to NativeHalf.ejk, with no logic of its own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
public struct QVariant
{
	[SpecialName]
	public static unsafe void MarshalCopy(QVariant* target, QVariant* source)
	{
		NativeHalf.ejj(target, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(QVariant* value)
	{
		NativeHalf.ejk(value);
	}
}
