using System;
using System.IO;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    /// <summary>
    /// Represents a interface class to write logging messages in a stream.
    /// </summary>
    internal interface IConsistencyStreamWriter : IDisposable
    {
        /// <summary>
        /// Must throw ArgumentNullException on a null file name, as the implementation does.
        /// </summary>
        StreamWriter CreateFile(string fileName);
        void WriteText(string text);
        void Close();
    }
}
