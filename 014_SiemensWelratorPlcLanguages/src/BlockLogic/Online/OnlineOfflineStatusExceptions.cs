using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// Exception raised when Offline/Online compare state related critical problems occur
    /// </summary>
    [Serializable]
    public abstract class OnlineOfflineStatusException : Exception
    {
        /// <summary>
        /// internal constructor
        /// </summary>
        internal OnlineOfflineStatusException(string message): base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when something tries to write the read-only compare-state property through data
    /// binding.
    /// </summary>
    [Serializable]
    public sealed class OnlineOfflineStatusDataBindingException: OnlineOfflineStatusException
    {
        /// <summary>
        /// internal constructor 
        /// </summary>
        internal OnlineOfflineStatusDataBindingException(string message): base(message)
        {
        }
    }
}
