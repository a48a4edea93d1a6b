/*
 * Defines two compare extension contracts. A handler runs the extensions on a left/right entity
 * pair into a compare result and looks up one entity's extension value by id. A factory lists the
 * available extension identifiers.
 */
using System.Collections.Generic;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.PlcLanguages.Compare.DOL;

namespace Siemens.Welrator.Lang.Compare.DOL
{
    internal interface ISplCompareExtensionHandler
    {
        void CallCompareExtensions<T>(SplCompareResult compareResult, T left, T right)
            where T : ISplCompareEntity;
        bool TryGetDetailedCompareValueFromExtension<T>(T splCompareEntity, string extensionId, out object propertyValue)
            where T : ISplCompareEntity;
    }

    internal interface ISplCompareExtensionHookFactory
    {
        IEnumerable<ISplCompareExtensionIdentifier> GetExtensions();
    }
}
