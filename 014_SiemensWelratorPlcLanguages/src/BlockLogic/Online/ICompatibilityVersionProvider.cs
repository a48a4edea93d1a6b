/*
 * Declares a provider of the target compatibility Version and of an IsUpToDate delegate that
 * judges a given controller target.
 */
using Siemens.Automation.ObjectFrame;
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal delegate bool IsUpToDate(ICoreObject controllerTarget);

    internal interface ICompatibilityVersionProvider
    {
        Version GetTargetCompatibilityVersion();

        IsUpToDate IsUpToDate { get; }
    }
}
