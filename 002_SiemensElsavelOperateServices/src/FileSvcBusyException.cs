/*
 * Signals that the file service is busy and carries only a message; the protected constructor
 * restores it during binary deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class FileSvcBusyException : Exception
  {
    public FileSvcBusyException(string message)
      : base(message)
    {
    }

    protected FileSvcBusyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
