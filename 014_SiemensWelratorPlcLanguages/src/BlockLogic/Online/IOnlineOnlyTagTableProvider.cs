/*
 * Declares a method that returns the requested online-only browsables for an online target and
 * filter as a read-only collection.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal interface IOnlineOnlyTagTableProvider
    {
        IReadOnlyCollection<IBrowsable> GetRequestedOnlineOnlys(ICoreObject onlineTarget, IBrowsingFilter filter);
    }
}
