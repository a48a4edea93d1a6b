using System.Collections.Generic;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.PlcLanguages.Compare.DOL;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.Lang.Compare.DOL
{
    /// <summary>
    /// Hands out the compare extensions that are registered in the working context (each a DLC serving
    /// <see cref="ISplCompareExtensionIdentifier"/>).
    /// </summary>
    internal sealed class SplCompareExtensionHookFactory : AbstractDlc, ISplCompareExtensionHookFactory
    {
        public IEnumerable<ISplCompareExtensionIdentifier> GetExtensions()
        {
            return WorkingContext.DlcResolver.GetAll<ISplCompareExtensionIdentifier>();
        }
    }
}
