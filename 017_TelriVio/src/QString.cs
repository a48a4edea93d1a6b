/*
 * Four-byte native QString value type for interop; copying is passed to NativeHalf.efx and
 * destruction to NativeHalf.efy, with no logic of its own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct QString
{
	[SpecialName]
	public static unsafe void MarshalCopy(QString* target, QString* source)
	{
		NativeHalf.efx(target, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(QString* value)
	{
		NativeHalf.efy(value);
	}
}
