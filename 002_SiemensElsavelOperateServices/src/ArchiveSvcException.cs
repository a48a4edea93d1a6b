/*
 * Reports an archive service failure with a numeric error code and any inner exception; the code
 * is kept through binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Siemens.Elsavel.Operate.Services
{
  [Serializable]
  public class ArchiveSvcException : Exception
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
    public ArchiveSvcException(string message)
      : base(message)
    {
    }

    public ArchiveSvcException(string message, int errorNo, Exception innerException)
      : base(message, innerException)
    {
      this.m_nErrorNo = errorNo;
    }

    /// <summary>
    /// Writes ErrorNumber under "ErrorNumber" before the base data; the protected constructor reads
    /// that key back, so the names must match.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
        throw new ArgumentNullException("info == null");
      info.AddValue("ErrorNumber", this.ErrorNumber);
      base.GetObjectData(info, context);
    }

    protected ArchiveSvcException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      this.m_nErrorNo = info.GetInt32("ErrorNumber");
    }
  }
}
