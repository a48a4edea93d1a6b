/*
 * Creates named value type sources for a software target, and gives them only when the system
 * named value types sub-feature for document-service access is enabled.
 */
using Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service;
using Siemens.Welrator.Lang.SharedServices.FeatureToggles;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// Factory for creation of <see cref="SystemNamedValueTypesSource"/>.
    /// </summary>
    internal class SystemNamedValueTypesSourceFactory : DlcBase, INamedValueTypesSourceFactory
    {
        /// <summary>
        /// A null target throws. When the feature is off the result is null, so callers must handle
        /// having no source. Otherwise each call resolves the provider factory from the working
        /// context and returns a new source.
        /// </summary>
        INamedValueTypesSource INamedValueTypesSourceFactory.CreateNamedValueTypesSource(ISwTarget target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            if (!FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE))
            {
                return null;
            }

            var documentLibraryElementsInfoProviderFactory = WorkingContext.DlcResolver.Get<IDocumentLibraryElementsInfoProviderFactory>();
            return new SystemNamedValueTypesSource(target, documentLibraryElementsInfoProviderFactory);
        }
    }
}
