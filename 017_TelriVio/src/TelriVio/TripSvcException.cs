using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Specialized Exception class for the Trip service classes &lt;BR>
/// of the API library. &lt;BR>
/// &lt;BR>
/// </summary>
[Serializable()]
public class TripSvcException : SlExceptionBase
{
    // Constructors

    // Serialization
    protected TripSvcException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public TripSvcException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public TripSvcException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public TripSvcException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public TripSvcException(string sMessage) : base(sMessage)
    {
    }
}
}
