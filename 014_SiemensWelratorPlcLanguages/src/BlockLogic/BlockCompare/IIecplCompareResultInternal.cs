/*
 * Internal comparison result that extends the public result interface with equality against
 * IECPLCompareResult and with access to the offline-side object.
 */
using System;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.Platform.Interfaces.Core;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Extensible comparison result.
    /// </summary>
    internal interface IIecplCompareResultInternal : IIECPLCompareResult, IEquatable<IECPLCompareResult>
    {
        IIECPLObject OfflineIecplObject { get; }
    }
}
