/*
 * Declares the drives service exception; every constructor forwards its message, optional error
 * number and optional inner exception to SlExceptionBase without adding state of its own.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{

/// <summary>
/// Marked serializable so an instance can be restored through the protected SerializationInfo,
/// StreamingContext constructor.
/// </summary>
[Serializable()]
public class SlDrivesSvcException : SlExceptionBase
{
    // Constructors

    // Serialization
    protected SlDrivesSvcException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public SlDrivesSvcException(string sMessage, int nErrorNumber, Exception InnerException)
        : base(sMessage, nErrorNumber, InnerException)
    {
    }

    public SlDrivesSvcException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
    {
    }

    public SlDrivesSvcException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
    {
    }

    public SlDrivesSvcException(string sMessage) : base(sMessage)
    {
    }
}
}
