// Stand-in delegates of the transfer proxies that part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer
{
    public delegate void WaitForJobHandler();
}

namespace Siemens.Welrator.Hmi.Transfer.TransferProxies
{
    public delegate void ProcessStateEventHandler(object sender, global::Siemens.Automation.CommonServices.FeedbackService.ProcessStateEventArgs e);
}
