/*
 * Wraps a TelriVio.DomainSvcException with an error number; it is marked obsolete in favour of
 * FileSvc and has no serialization support.
 */
using System;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  [Obsolete("use class FileSvc")]
  public class DomainSvcException : ApplicationException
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
    public DomainSvcException(string message)
      : base(message)
    {
    }

    public DomainSvcException(string message, int errorNo, TelriVio.DomainSvcException ex)
      : base(message, (Exception) ex)
    {
      this.m_nErrorNo = errorNo;
    }
  }
}
