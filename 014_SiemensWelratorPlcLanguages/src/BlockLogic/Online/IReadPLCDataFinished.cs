/*
 * Declares flags for online mode and for a read in progress, with an event for a finished data
 * read.
 */
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface IReadPLCDataFinished
    {
        bool IsInOnlineMode { get; }

        bool IsProcessingReadRequest { get; }

        event EventHandler DataReadFinished;
    }
}
