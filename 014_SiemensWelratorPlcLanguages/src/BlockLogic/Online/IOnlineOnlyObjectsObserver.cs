/*
 * Declares a disposable observer that returns the current online-only objects for a browsing
 * filter and raises an event when they change.
 */
using Siemens.Automation.Basics.Browsing;
using System;
using System.Collections;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// The two delegates share one signature but are distinct types, so a handler of one type
    /// cannot be passed as the other.
    /// </summary>
    internal delegate void OnlineOnlyChangedEventHandler(object sender, OnlineOnlyCollectionChangedEventArgs e);

    internal delegate void OnlineOnlyCollectionChangedEventHandler(object sender, OnlineOnlyCollectionChangedEventArgs e);

    internal interface IOnlineOnlyObjectsObserver : IDisposable
    {
        ICollection GetCurrentOnlineOnlyObjects(IBrowsingFilter filter);

        event OnlineOnlyChangedEventHandler OnlineOnlyObjectsChanged;
    }
}
