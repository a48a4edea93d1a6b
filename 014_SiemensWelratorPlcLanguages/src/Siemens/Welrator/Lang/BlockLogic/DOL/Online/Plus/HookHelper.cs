/*
 * Resolves the IEC PL block behind an object and asks that block's compiler description language
 * service for its online extension hook. Organization block event data is followed through its
 * controller event data link, which must hold exactly one object. A business logic connector is
 * mapped directly. A missing link, block or service yields null.
 */
namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus
{
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.PlcLanguages;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.PLInterface;

    internal static class HookHelper
    {
        public static IIECPLOnlineExtensionHook GetIECPLOnlineExtensionHook(ICoreObject esObject, out IBlock block)
        {
            // Cleared first so the caller sees null whenever no block could be resolved. The block
            // is still returned even when the hook lookup later fails.
            block = null;

            if (esObject == null)
                return null;

            if (esObject.IsTypeOf(typeof(OrganizationBlockEventData)))
            {
                using (var otherEndOfBiDi = esObject.GetLinkedObjects(ControllerEventData.Handler, GetLinkedObjectsFlags.IgnoreHandlerModelValidation))
                {
                    if (otherEndOfBiDi != null && otherEndOfBiDi.Count == 1)
                    {
                        block = otherEndOfBiDi[0].GetIECPLObject() as IBlock;
                    }
                }
            }
            else if (esObject is IBusinessLogicConnector)
            {
                block = esObject.GetIECPLObject() as IBlock;
            }
            
            var service = block != null
                ? block.GetLanguageService(typeof(ICompilerDescriptionService)) as ICompilerDescriptionService
                : null;

            var hook = block != null && service != null
                ? service.GetOnlineExtensionHook(block)
                : null;
            return hook;
        }
    }
}
