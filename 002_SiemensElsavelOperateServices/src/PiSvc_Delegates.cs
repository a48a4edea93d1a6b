using System;

namespace Siemens.Elsavel.Operate.Services
{
  #region Public delegates

  /// <summary>
  /// Defines the signature of the delegate VariablelistCompleted.
  /// </summary>
  public delegate void VariablelistCompleted(Guid guid, string list);

  #endregion
}
