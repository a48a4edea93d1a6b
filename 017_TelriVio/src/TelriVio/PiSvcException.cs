/*
 * Declares the exception type for the Pi service; each constructor only passes its message,
 * optional error number and optional inner exception to SlExceptionBase.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Serializable pairs with the protected constructor below, which the runtime calls to restore a
/// serialized instance.
/// </summary>
[Serializable()]
public class PiSvcException : SlExceptionBase
{
    // Constructors
    protected PiSvcException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public PiSvcException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public PiSvcException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public PiSvcException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public PiSvcException(string sMessage) : base(sMessage)
    {
    }
}
}
