// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.UI.Dpi;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Siemens.Automation.DomainServices.OnlineTreeService
{
    public partial interface ICfcPlusFilterExtended
    {
        dynamic IsTargetDisabled(params object[] args);
    }

    public partial interface INotificationConsumer<T>
    {
    }

    public partial interface IOnlineNotificationRegistryService
    {
        T Subscribe<T>(params object[] args);
        T Unsubscribe<T>(params object[] args);
    }

    public partial interface IOnlineStateChangedObserver
    {
        void OnlineStateUpdate(IList<ICoreObject> targetList);
    }

    public partial interface ISWBracketHostOfflineOnlineStatus
    {
        event EventHandler CompareStateChanged;
        dynamic CompareState { get; set; }
    }

    /// <summary>What the online tree asks of a provider of summary states: whether it serves a kind of node, and a node's state.</summary>
    public partial interface ISummaryStateProvider
    {
        bool IsResponsible(SummaryStateType summaryStateType, IBrowsableTypeInfo browsableTypeInfo);
        ISummaryState GetSummaryState(SummaryStateType summaryStateType, IBrowsable browsable);
    }

    public partial interface ISwControllerTarget
    {
    }

    public partial interface ISwControllerTargetFactory
    {
        dynamic TryCreateOnlineTarget(params object[] args);
    }

    public partial interface IToolTipServiceProvider
    {
        Dictionary<string, System.IO.Stream> ImageStreams { get; }
        MultiLanguageString MultiLanguageCascadedInfo { get; }
        MultiLanguageString MultiLanguageToolTipText { get; }
        ToolTipStyle Style { get; }
        int ToolTipWidth { get; }
    }

    public partial class OnlineContentUpdatedNotification
    {
        public bool HasChangedMatches { get; set; }
    }
}
