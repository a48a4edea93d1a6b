/*
 * Declares a factory that creates compatibility version providers and exposes a controller target
 * core object.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface ICompatibilityVersionProviderFactory
    {
        ICompatibilityVersionProvider CreateCompatibilityVersionProvider();

        ICoreObject ControllerTarget { get; }

    }
}
