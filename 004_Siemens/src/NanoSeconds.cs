/*
 * An opaque 4-byte value type whose copying is done in native code through NativeHelper, by
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NanoSeconds
{
  private Int32 mPadding;

  public static unsafe void CopyFrom (NanoSeconds* destination, NanoSeconds* source)
  {
    NativeHelper.CopyNanoSeconds(destination, source);
  }
}
