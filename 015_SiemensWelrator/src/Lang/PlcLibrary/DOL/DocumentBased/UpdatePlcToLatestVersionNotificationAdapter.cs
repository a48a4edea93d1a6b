/*
 * Fans out update-to-latest-version notifications from one entry point to every registered
 * handler. Handlers such as LibraryVersionProvider register on attach and unregister on detach.
 * NotifyUpdatePlcToLatestVersion calls each handler in registration order, ignores the results
 * they return, and always reports eOk.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    internal class UpdatePlcToLatestVersionNotificationAdapter : DlcBase, IUpdatePlcToLatestVersionNotification, IUpdatePlcToLatestVersionNotificationAdapter
    {
        private readonly List<IUpdatePlcToLatestVersionNotification> m_Handlers = new List<IUpdatePlcToLatestVersionNotification>();

        public void Register(IUpdatePlcToLatestVersionNotification handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }
            // Duplicates are not checked, so a handler registered twice is notified twice.
            m_Handlers.Add(handler);
        }

        public void Unregister(IUpdatePlcToLatestVersionNotification handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }
            // List.Remove removes only the first matching entry, and it does nothing when the
            // handler was never registered.
            m_Handlers.Remove(handler);
        }

        public CommandResult NotifyUpdatePlcToLatestVersion(ICoreObject controllerTarget)
        {
            // Each handler receives the same controller object. An exception from one handler
            // propagates and stops the handlers after it.
            foreach(var handler in m_Handlers)
            {
                handler.NotifyUpdatePlcToLatestVersion(controllerTarget);
            }
            return new CommandResult(CommandReturnCodes.eOk);
        }
    }
}
