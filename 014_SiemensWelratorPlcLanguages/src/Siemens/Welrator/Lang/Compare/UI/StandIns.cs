// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.FrameApplication.Menu;
using Siemens.Automation.FrameApplication.MetaData.MenuToolbar;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwcn.ValueObject;
using Siemens.Welrator.Lang.Compare.Utils;
using Siemens.Welrator.Lang.Documents;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Online;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.Online.RequiredServices;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.SharedServices;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Siemens.Welrator.Lang.Compare.UI
{
    public partial class ConnectResult
    {
        /// <summary>
        /// False until set, so a newly created ConnectResult reads as an unsuccessful connect.
        /// </summary>
        public bool IsSuccess { get; set; }
    }

    public partial class FeatureToggles
    {
        /// <summary>The detailed compare of named value type documents in the project (offline) and in libraries.</summary>
        public static StandInFeatureToggle FeatureNamedValueTypesOfflineDetailedCompare { get; } = new StandInFeatureToggle("Welrator-Lang-NamedValueTypes-OfflineDetailedCompare");
    }

    public partial class FeedbackBuilder
    {
        /// <summary>
        /// SetMessage ignores its arguments and returns null, so no builder comes back for chained
        /// calls.
        /// </summary>
        public dynamic SetMessage(params object[] args) => null;
    }

    public partial interface IConnectionService
    {
        /// <summary>
        /// Only the four-argument overload with an out parameter hands back a connection surrogate.
        /// A call passing three values plus out var binds to it; any other argument list binds here
        /// and returns just a bool.
        /// </summary>
        bool TryConnect(params object[] args);
        /// <summary>
        /// The out surrogate is what the caller uses after a true result; the params overload gives
        /// no access to one.
        /// </summary>
        bool TryConnect(object arg0, object arg1, object arg2, out IConnectionSurrogate arg3);
    }

    public partial interface IConnectionSurrogate
    {
    }

    public partial interface IOnlineTagTableBL
    {
        /// <summary>
        /// The same split applies here: IsSupported(out var message) binds to the overload below
        /// and yields a message cell next to the bool, while every other call binds to this params
        /// form.
        /// </summary>
        bool IsSupported(params object[] args);
        bool IsSupported(out IMessageCell arg0);
    }

    public partial class NeededProtectionLevel
    {
        /// <summary>
        /// Static and settable: it is null until assigned, and one value is shared by all readers
        /// of NeededProtectionLevel.Read.
        /// </summary>
        public static dynamic Read { get; set; }
    }

    public partial class OnDispose
    {
        /// <summary>
        /// Invoke ignores its arguments and returns null.
        /// </summary>
        public static dynamic Invoke(params object[] args) => null;
    }
}
