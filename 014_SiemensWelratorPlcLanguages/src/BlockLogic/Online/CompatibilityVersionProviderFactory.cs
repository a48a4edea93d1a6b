/*
 * Builds target-based compatibility version providers bound to one controller target, which the
 * constructor requires to be non-null.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;

    using Siemens.Automation.ObjectFrame;

    internal class CompatibilityVersionProviderFactory : ICompatibilityVersionProviderFactory
    {
        public ICoreObject ControllerTarget { get; }

        public CompatibilityVersionProviderFactory(ICoreObject controllerTarget)
        {
            if (controllerTarget == null)
            {
                throw new ArgumentNullException(nameof(controllerTarget));
            }

            ControllerTarget = controllerTarget;
        }

        public ICompatibilityVersionProvider CreateCompatibilityVersionProvider()
        {
            // The up-to-date delegate treats null as no new target and then only checks that the
            // bound target is not deleted; otherwise the candidate must be the very same object,
            // compared by reference.
            return new TargetCompatibilityVersionProvider(ControllerTarget, (newControllerTarget) => !ControllerTarget.IsDeleted && (newControllerTarget == null || ControllerTarget == newControllerTarget));
        }
    }
}
