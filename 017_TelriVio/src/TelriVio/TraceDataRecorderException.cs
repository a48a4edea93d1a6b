using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Specialized Exception class for the TRACE DOT NET classes &lt;BR>
/// of the API library. &lt;BR>
/// &lt;BR>
/// </summary>
[Serializable()]
public class TraceDataRecorderException : SlExceptionBase
{
    // Serialization
    protected TraceDataRecorderException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public TraceDataRecorderException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public TraceDataRecorderException(string sMessage, Exception InnerException)
        : base(sMessage, InnerException)
    {
    }

    public TraceDataRecorderException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public TraceDataRecorderException(string sMessage) : base(sMessage)
    {
    }
}
}
