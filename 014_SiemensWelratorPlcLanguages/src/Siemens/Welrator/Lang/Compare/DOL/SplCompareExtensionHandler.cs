/*
 * Sends a compare to every extension the hook factory supplies, and looks up one extension's
 * detailed compare value by its id. Both public members read the extension list again on each
 * call, so the current set of extensions is always used. If the factory is null, or it returns
 * null, there are simply no extensions: comparing does nothing and the lookup returns false.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.PlcLanguages.Compare.DOL;

namespace Siemens.Welrator.Lang.Compare.DOL
{
    /// <summary>
    /// Hands a compare to the compare extensions registered in the working context, and asks them for the
    /// detailed compare values they add.
    /// </summary>
    internal sealed class SplCompareExtensionHandler : ISplCompareExtensionHandler
    {
        private readonly ISplCompareExtensionHookFactory m_HookFactory;

        public SplCompareExtensionHandler(ISplCompareExtensionHookFactory hookFactory)
        {
            m_HookFactory = hookFactory;
        }

        private IEnumerable<ISplCompareExtensionIdentifier> Extensions
            => m_HookFactory?.GetExtensions() ?? Enumerable.Empty<ISplCompareExtensionIdentifier>();

        /// <summary>
        /// Extensions run in the order the factory yields them, and all of them write into the same
        /// compareResult, so a later extension sees what earlier ones added.
        /// </summary>
        public void CallCompareExtensions<T>(SplCompareResult compareResult, T left, T right)
            where T : ISplCompareEntity
        {
            foreach (ISplCompareExtensionIdentifier extension in Extensions)
                extension.Compare(compareResult, left, right);
        }

        public bool TryGetDetailedCompareValueFromExtension<T>(T splCompareEntity, string extensionId, out object propertyValue)
            where T : ISplCompareEntity
        {
            foreach (ISplCompareExtensionIdentifier extension in Extensions)
            {
                // The first extension whose id is exactly equal (ordinal and case-sensitive)
                // decides the result. Later extensions with the same id are never asked. If that
                // first one returns null, the method returns false instead of trying the rest.
                if (extension.Id == extensionId)
                {
                    propertyValue = extension.GetDetailedCompareValue(splCompareEntity);
                    return propertyValue != null;
                }
            }
            propertyValue = null;
            return false;
        }
    }
}
