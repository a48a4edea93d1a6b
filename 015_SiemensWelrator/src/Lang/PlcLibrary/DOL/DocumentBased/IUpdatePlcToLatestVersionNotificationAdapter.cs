/*
 * Declares a two-method contract for adding and removing a handler of the update-to-latest-version
 * notification, with Unregister undoing Register.
 */
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    internal interface IUpdatePlcToLatestVersionNotificationAdapter
    {
        void Register(IUpdatePlcToLatestVersionNotification handler);
        void Unregister(IUpdatePlcToLatestVersionNotification handler);
    }
}
