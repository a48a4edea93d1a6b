// Stand-in for the host's proxy DLC base (Siemens.Automation.ObjectFrame): builds its implementation on first use from the attached working context.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Automation.ObjectFrame
{
    public abstract partial class ProxyDlcBase<T> : IDlc where T : class
    {
        private T m_Implementation;

        public IWorkingContext WorkingContext { get; private set; }

        /// <summary>The implementation, created on first use.</summary>
        public T Implementation { get { return m_Implementation ?? (m_Implementation = CreateImplementation()); } }

        protected abstract T CreateImplementation();

        protected abstract IDlc Clone(IWorkingContext workingContext);

        protected TDlc LoadByDlcId<TDlc>(string dlcId, ThrowOnError throwOnError)
        {
            object dlc = WorkingContext.DlcManager.Load(dlcId);
            if (dlc == null && throwOnError == ThrowOnError.Yes) throw new InvalidOperationException("DLC " + dlcId + " not found");
            return (TDlc)dlc;
        }

        bool IDlc.Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { (m_Implementation as IDisposable)?.Dispose(); m_Implementation = null; WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return Clone(workingContext); }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
        IWorkingContext IDlc.WorkingContext { get { return WorkingContext; } }
    }
}

namespace Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces
{
    /// <summary>Ids of the host's platform DLCs.</summary>
    public static partial class DlcIds
    {
        public static partial class Platform
        {
            public static partial class ObjectFrame
            {
                public const string CorePersistence = "Siemens.Automation.ObjectFrame.CorePersistence";
            }
        }
    }
}
