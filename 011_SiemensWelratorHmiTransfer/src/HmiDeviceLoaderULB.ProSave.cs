namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>The progress delegates and the maintenance tool's events of the loader.</summary>
    internal abstract partial class HmiDeviceLoaderULB
    {
        protected delegate void SetProgressValueNow(int percent);

        protected delegate void SetProgressTextNow(string progressText, bool log);

        /// <summary>Routes the tool's progress, text and finish events to this loader.</summary>
        protected void SubscribeToProSaveEvents(ProSaveAutomationExClass executor)
        {
            executor.EvSetProgress += this.OnProSaveEvSetProgress;
            executor.EvSetDlgText += this.OnProSaveEvSetDlgText;
            executor.EvExecCmdFinished += this.OnProSaveEvExecCmdFinished;
        }

        protected void UnsubscribeFromProSaveEvents(ProSaveAutomationExClass executor)
        {
            executor.EvSetProgress -= this.OnProSaveEvSetProgress;
            executor.EvSetDlgText -= this.OnProSaveEvSetDlgText;
            executor.EvExecCmdFinished -= this.OnProSaveEvExecCmdFinished;
        }
    }
}
