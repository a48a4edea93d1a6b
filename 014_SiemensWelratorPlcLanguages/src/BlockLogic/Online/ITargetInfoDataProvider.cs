// Part 014: the members of the target info provider interfaces that the providers and their factory implement.
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.PlcLanguages.Online;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>The target info of an online target, read from the device.</summary>
    public partial interface ITargetInfoDataProvider
    {
        ProjectVersion GetCompatibilityVersion();

        ProjectVersion GetMinimalSupportedVersion();

        ProjectVersion GetMaximalSupportedVersion();

        bool TryGetPlcHwcnInfo(out PlcHwcnInfo hwcnInfo);
    }

    /// <summary>Makes the target info provider of an online target, by its connection or by its client session.</summary>
    public partial interface IOnlineTargetInfoDataProviderFactory
    {
        ITargetInfoDataProvider CreateTargetInfoDataProvider(ICoreObject target, IConnection connection);

        ITargetInfoDataProvider CreateTargetInfoDataProvider(ICoreObject target, ClientSession clientSession);
    }
}
