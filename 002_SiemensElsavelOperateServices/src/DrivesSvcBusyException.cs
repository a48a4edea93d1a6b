/*
 * Signals that the drives service is busy and carries only a message; the protected constructor
 * restores it during binary deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class DrivesSvcBusyException : Exception
  {
    public DrivesSvcBusyException(string message)
      : base(message)
    {
    }

    protected DrivesSvcBusyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
