/*
 * Identifies a simulation or runtime by Id, and checks or stops it.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IHmiStopSimulationOrRuntime
    {
        string Id { get; }
        bool IsRunning();
        void Stop();
    }
}
