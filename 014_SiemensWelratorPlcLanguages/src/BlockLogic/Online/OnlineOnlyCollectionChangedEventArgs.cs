using System;
using System.Collections;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// Provides data for the event <see cref="OnlineOnlyChangedEventHandler"/>
  /// </summary>
  /// <remarks>To be used in CFC only</remarks>
  internal class OnlineOnlyCollectionChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Null is allowed here; the collection ignores events whose list is null.
    /// </summary>
    internal ICollection ChangeList { get; private set; }

    internal OnlineOnlyCollectionChangedEventArgs(ICollection onlineOnlyBlocks)
    {
      ChangeList = onlineOnlyBlocks;
    }
  }
}
