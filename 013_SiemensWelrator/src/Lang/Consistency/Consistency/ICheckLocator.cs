/*
 * Finds consistency checks by the interface they implement and loads instances of them.
 */
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Consistency
{
    internal interface ICheckLocator
    {
        /// <summary>
        /// Loads the checks that implement TCheckInterface.
        /// </summary>
        IReadOnlyCollection<TCheckInterface> LoadChecks<TCheckInterface>() where TCheckInterface : IConsistencyProvider;
        /// <summary>
        /// Variant of LoadChecks that also takes a CheckConsistencyModes value.
        /// </summary>
        IReadOnlyCollection<TCheckInterface> LoadChecksWithoutExcludes<TCheckInterface>(CheckConsistencyModes checkConsistencyMode) where TCheckInterface : IConsistencyProvider;
        /// <summary>
        /// Returns strings rather than instances for the given interface type.
        /// </summary>
        IReadOnlyCollection<string> FindChecks(System.Type checkInterface);
    }
}
