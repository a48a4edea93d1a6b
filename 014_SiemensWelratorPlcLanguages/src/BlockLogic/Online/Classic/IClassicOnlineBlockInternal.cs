/*
 * Extends the online block contracts with internal operations. These update the instance or
 * library instance from an OAM block, or the library instance from postponed initialization data.
 * They also read with OAM read flags, returning an int, and reset the compare state.
 */
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.PlcLanguages.PLInterface;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.Classic
{
    internal interface IClassicOnlineBlockInternal : IOnlineBlock, IIECPLObject, IBusinessLogicObject, ITargetInfoProvider, ILanguageServiceProvider, IExpandoAttributeAccess
    {
        void UpdateInstance(IOamBlock oamBlock);

        void UpdateLibraryInstance(IOamBlock oamBlock);

        void UpdateLibraryInstance(IInitializationData postponedBlock);

        int Read(OamBlockReadFlags oamReadFlags);

        void ResetCompareState();
    }
}
