/*
 * Declares the alarm service exception, whose constructors each hand their message, optional error
 * number and optional inner exception unchanged to SlExceptionBase.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// The attribute and the protected SerializationInfo constructor let the runtime rebuild this
/// exception when deserializing.
/// </summary>
[Serializable()]
public class AlarmSvcException : SlExceptionBase
{
    // Constructors
    protected AlarmSvcException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public AlarmSvcException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public AlarmSvcException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public AlarmSvcException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public AlarmSvcException(string sMessage) : base(sMessage)
    {
    }
}
}
