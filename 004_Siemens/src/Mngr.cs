/*
 * Opaque value types that reserve the byte size of native objects so they can be embedded and
 * passed by pointer; copying and destruction are handed to NativeHelper.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Size 24 pads the struct past its single 8-byte field so that embedding and pointer arithmetic
/// match the native object; the field itself is never read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CNSNode
{
  private Int64 mPadding;

  public static unsafe void CopyFrom (CNSNode* destination, CNSNode* source)
  {
    NativeHelper.CopyCnsNode(destination, source);
  }

  public static unsafe void Destroy (CNSNode* node)
  {
    NativeHelper.DestroyCnsNode(node);
  }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal partial struct SystemNumType
{
  private Int32 mPadding;

  public static unsafe void CopyFrom (SystemNumType* destination, SystemNumType* source)
  {
    NativeHelper.CopySystemNumType(destination, source);
  }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CNSDataIdentifier
{
  private Int64 mPadding;

  public static unsafe void CopyFrom (CNSDataIdentifier* destination, CNSDataIdentifier* source)
  {
    NativeHelper.CopyCnsDataIdentifier(destination, source);
  }

  public static unsafe void Destroy (CNSDataIdentifier* dataIdentifier)
  {
    NativeHelper.DestroyCnsDataIdentifier(dataIdentifier);
  }
}
