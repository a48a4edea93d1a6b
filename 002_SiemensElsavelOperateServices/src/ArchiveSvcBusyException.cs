/*
 * Signals that the archive service is busy and carries only a message; the protected constructor
 * restores it during binary deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class ArchiveSvcBusyException : Exception
  {
    public ArchiveSvcBusyException(string message)
      : base(message)
    {
    }

    protected ArchiveSvcBusyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
