/*
 * Writes a configuration to a named file from the available transfer modes and the selected one.
 */
using Siemens.Automation.Basics;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IPackNGoConfigurationWriter
    {
        void WriteConfiguration(IWorkingContext workingContext, string fileName, List<ITransferMode> transferIfs, ITransferMode selectedTransferMode);
    }
}
