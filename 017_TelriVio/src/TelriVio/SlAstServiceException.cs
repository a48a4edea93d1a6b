using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Specialized Exception class for the AST service classes &lt;BR>
/// of the API library. &lt;BR>
/// &lt;BR>
/// </summary>
[Serializable()]
public class SlAstServiceException : SlExceptionBase
{
    // Constructors

    // Serialization
    protected SlAstServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public SlAstServiceException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public SlAstServiceException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public SlAstServiceException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public SlAstServiceException(string sMessage) : base(sMessage)
    {
    }
}
}
