/*
 * Wraps a TelriVio.DataSvcException, a different type of the same name, as the inner exception and
 * adds an error code that is kept through binary serialization.
 */
using System;
using System.Runtime.Serialization;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class DataSvcException : Exception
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
    public DataSvcException(string message)
      : base(message)
    {
    }

    public DataSvcException(string message, int errorNo, TelriVio.DataSvcException ex)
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

    protected DataSvcException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      this.m_nErrorNo = info.GetInt32("ErrorNumber");
    }
  }
}
