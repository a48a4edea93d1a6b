/*
 * A 16-byte opaque value type laid out as two 8-byte fields, copied and destroyed only through
 * NativeHelper calls on pointers.
 */
namespace std
{
  using System;
  using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct exception_ptr
  {
    private Int64 mPadding1;
    private Int64 mPadding2;

    public static unsafe void CopyFrom (exception_ptr* destination, exception_ptr* source)
    {
      NativeHelper.__ExceptionPtrCopy(destination, source);
    }

    public static unsafe void Destroy (exception_ptr* exceptionPtr)
    {
      NativeHelper.__ExceptionPtrDestroy(exceptionPtr);
    }
  }
}
