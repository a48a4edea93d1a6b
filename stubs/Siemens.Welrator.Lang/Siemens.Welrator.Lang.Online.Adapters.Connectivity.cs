// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Online.Adapters.Connectivity
{
    public partial interface IConnectionServiceFeedbackContext
    {
        IMessageCell LogLegitimationFailure();
        IMessageCell LogCardReaderOpenFailure(CardReaderSlotOpenException exception);
        IMessageCell LogConnectionFailure(OnlineException exception);
        IMessageCell LogConnectionRejected();
    }
}
