/*
 * Declares a lookup of the current online-only objects for an online controller target, narrowed
 * by a browsing filter and returned as a non-generic collection.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using System.Collections;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface IOnlineOnlyObjectsProvider
    {
        ICollection GetCurrentOnlineOnlyObjects(ICoreObject onlineControllerTarget, IBrowsingFilter browsingFilter);
    }
}
