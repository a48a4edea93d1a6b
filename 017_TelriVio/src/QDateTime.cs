/*
 * Four-byte native QDateTime value type for interop; copying is passed to NativeHalf.elb and
 * destruction to NativeHalf.elc, with no logic of its own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct QDateTime
{
	[SpecialName]
	public static unsafe void MarshalCopy(QDateTime* target, QDateTime* source)
	{
		NativeHalf.elb(target, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(QDateTime* value)
	{
		NativeHalf.elc(value);
	}
}
