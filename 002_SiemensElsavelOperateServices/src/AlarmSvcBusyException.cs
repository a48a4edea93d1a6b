/*
 * Signals that the alarm service is busy and carries only a message; the protected constructor
 * restores it during binary deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class AlarmSvcBusyException : Exception
  {
    public AlarmSvcBusyException(string message)
      : base(message)
    {
    }

    protected AlarmSvcBusyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
