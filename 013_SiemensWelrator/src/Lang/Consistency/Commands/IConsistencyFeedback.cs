/*
 * Disposable sink that takes plain text lines for the feedback file.
 */
using System;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    internal interface IConsistencyFeedback:IDisposable
    {
        void AddTextInFile(string message);
    }
}
