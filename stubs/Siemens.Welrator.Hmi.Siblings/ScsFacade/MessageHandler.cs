// Stand-in for the session facade's message handler interface: the overloads its handlers implement.
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.ScsFacade
{
    public partial interface IMessageHandler
    {
        void Handle(OmsReturnCode omsReturnCode, long applicationErrorCode);

        void Handle(ScsServerTransferMessageCode messageId, List<ScsServerTransferMessageCode> hints);

        void Handle(ScsServerTransferMessageCode messageId, string[] additionalText);
    }
}
