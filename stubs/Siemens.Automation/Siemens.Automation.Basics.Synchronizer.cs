// Stand-in: Siemens.Automation.Basics.Synchronizer, only the members part 011 uses.
namespace Siemens.Automation.Basics.Synchronizer
{
    public partial interface IJobbasedSynchronizeInvoke
    {
        bool InvokeRequired { get; }
        void Invoke(object arg0, object[] arg1, int jobID);
        void EndJob(int jobID);
        void BeginJob(int jobID);
        void BeginInvoke(object arg0, object[] arg1, int jobID);
    }
    public partial interface ISynchronizer
    {
        void WaitForJob(int jobID);
        int? CreateJobId();
    }
}
