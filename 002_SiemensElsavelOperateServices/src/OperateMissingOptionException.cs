/*
 * Signals that a required option is missing and carries only a message; the protected constructor
 * restores it during binary deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class OperateMissingOptionException : Exception
  {
    public OperateMissingOptionException(string message)
      : base(message)
    {
    }

    protected OperateMissingOptionException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
