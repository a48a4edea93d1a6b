using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Specialized Exception class for the SlSystemManager classes &lt;BR>
/// of the API library. &lt;BR>
/// &lt;BR>
/// </summary>
[Serializable()]
public class SlSystemManagerException : SlExceptionBase
{
    // Constructors

    // Serialization
    protected SlSystemManagerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }

    public SlSystemManagerException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public SlSystemManagerException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public SlSystemManagerException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public SlSystemManagerException(string sMessage) : base(sMessage)
    {
    }
}
}
