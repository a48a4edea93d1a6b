/*
 * Signals a busy domain service; message only, no serialization constructor.
 */
using System;

namespace Siemens.Elsavel.Operate.Services
{
  public class DomainSvcBusyException : ApplicationException
  {
    public DomainSvcBusyException(string message)
      : base(message)
    {
    }
  }
}
