using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Specialized Exception class for the tool management service classes &lt;BR>
/// of the API library. &lt;BR>
/// &lt;BR>
/// </summary>
[Serializable()]
public class SlToolMngmntSvcException : SlExceptionBase
{
    // Constructors

    // Serialization
    protected SlToolMngmntSvcException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public SlToolMngmntSvcException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public SlToolMngmntSvcException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public SlToolMngmntSvcException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public SlToolMngmntSvcException(string sMessage) : base(sMessage)
    {
    }
}
}
