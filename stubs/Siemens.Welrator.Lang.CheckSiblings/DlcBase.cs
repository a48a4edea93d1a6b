// Stand-in for the sibling toolbox's DLC base class: keeps the working context the host attaches and calls the hooks the DLCs override.
using System;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox
{
    public abstract partial class DlcBase : IDlc
    {
        public IWorkingContext WorkingContext { get; private set; }

        protected virtual bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            Attach();
            return true;
        }

        protected virtual void Attach() { }
        protected virtual void PostAttach() { }
        protected virtual void PreDetach() { }
        protected virtual void Detach() { }
        protected virtual PreDetachResults CanUnload { get { return PreDetachResults.Ok; } }

        protected virtual IDlc Clone(IWorkingContext workingContext)
        {
            var clone = (DlcBase)Activator.CreateInstance(GetType(), true);
            clone.Attach(workingContext);
            return clone;
        }

        bool IDlc.Attach(IWorkingContext workingContext) { return Attach(workingContext); }
        void IDlc.PostAttach() { PostAttach(); }
        void IDlc.PreDetach() { PreDetach(); }
        void IDlc.Detach() { Detach(); WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return Clone(workingContext); }
        PreDetachResults IDlc.CanUnload { get { return CanUnload; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
        IWorkingContext IDlc.WorkingContext { get { return WorkingContext; } }
    }
}
