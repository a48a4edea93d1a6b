/*
 * Signals that the data service is busy, derives from ApplicationException and carries only a
 * message; it can be restored by binary deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class DataSvcBusyException : ApplicationException
  {
    public DataSvcBusyException(string message)
      : base(message)
    {
    }

    protected DataSvcBusyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
