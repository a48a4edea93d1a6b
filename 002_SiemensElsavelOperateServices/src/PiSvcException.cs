/*
 * Wraps a TelriVio.PiSvcException, a different type of the same name, as the inner exception and
 * adds an error code that is kept through binary serialization.
 */
using System;
using System.Runtime.Serialization;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class PiSvcException : Exception
  {
    private int m_nErrorNo;

    public int ErrorNumber
    {
      get
      {
        return this.m_nErrorNo;
      }
    }

    /// <summary>
    /// Leaves ErrorNumber at 0.
    /// </summary>
    public PiSvcException(string message)
      : base(message)
    {
    }

    public PiSvcException(string message, int errorNo, TelriVio.PiSvcException ex)
      : base(message, (Exception) ex)
    {
      this.m_nErrorNo = errorNo;
    }

    /// <summary>
    /// Stores ErrorNumber under "ErrorNumber"; the serialization constructor reads that key, so
    /// both must change together.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
        throw new ArgumentNullException("info == null");
      info.AddValue("ErrorNumber", this.ErrorNumber);
      base.GetObjectData(info, context);
    }

    protected PiSvcException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      this.m_nErrorNo = info.GetInt32("ErrorNumber");
    }
  }
}
