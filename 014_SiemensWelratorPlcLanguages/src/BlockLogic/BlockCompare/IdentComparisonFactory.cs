using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Builds the ident comparison that fits the ident behind a reference id: constants, call interfaces, and
    /// accesses (every other ident).
    /// </summary>
    internal static class IdentComparisonFactory
    {
        public static IIdentComparer Create(object refId, IIdentManager identManager, NameObjectCollection options)
        {
            IIdent ident = identManager?.Get(refId);
            switch (ident)
            {
                case IConstant _:
                    return new ConstantComparison(ident);
                case IBlockInterfaceInfo _:
                    return new BlockInterfaceInfoComparison(ident);
                default:
                    return new ComplexAccessComparison(ident, options);
            }
        }
    }
}
