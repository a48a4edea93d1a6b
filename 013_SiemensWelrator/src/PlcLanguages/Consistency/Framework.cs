// Own types of the consistency framework: the check DLC base, the provider contract and the check result.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>A component that checks (and repairs) objects; its identifier and short id name its messages.</summary>
    public partial interface IConsistencyProvider
    {
        string ComponentIdentifier { get; }
        string ComponentShortId { get; }
    }

    /// <summary>Base of the check DLCs: keeps the working context it is attached to and clones itself for another one.</summary>
    public abstract partial class BaseConsistencyProviderDlc : IDlc, IConsistencyProvider
    {
        public string ComponentIdentifier { get; protected set; }
        public string ComponentShortId { get; protected set; }
        protected IWorkingContext WorkingContext { get; private set; }

        protected virtual bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        protected virtual IDlc CloneDlc(IWorkingContext workingContext)
        {
            var clone = (BaseConsistencyProviderDlc)Activator.CreateInstance(GetType(), true);
            ((IDlc)clone).Attach(workingContext);
            return clone;
        }

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return Attach(workingContext);
        }

        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return CloneDlc(workingContext); }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
        IWorkingContext IDlc.WorkingContext { get { return WorkingContext; } }
    }

    /// <summary>Outcome of a check (and repair) run: it starts as success and each step is folded in with &amp;=.</summary>
    public partial class CheckAndRepairResult
    {
        public CheckAndRepairResult() { Result = true; }
        public bool Result { get; set; }
        public bool ExceptionOccuredDuringRepair { get; set; }
        public ICheckConsistencyInfo RootMessage { get; set; }
    }
}
