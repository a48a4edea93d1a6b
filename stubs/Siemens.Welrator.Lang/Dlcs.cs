// Stand-in (part 014): the DLC base classes of the language utilities. A DLC is attached to a working context
// by the host; these bases keep the context and hand the attach/detach steps to the derived class.
using Siemens.Automation.Basics;

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs
{
    public abstract partial class AbstractDlc : IDlc
    {
        public IWorkingContext WorkingContext { get; private set; }

        public virtual PreDetachResults CanUnload => default(PreDetachResults);

        public virtual string ClassName => GetType().FullName;

        public bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return OnAttach();
        }

        public void PostAttach() => OnPostAttach();

        public void PreDetach() => OnPreDetach();

        public void Detach()
        {
            OnDetach();
            WorkingContext = null;
        }

        public virtual IDlc Clone(IWorkingContext workingContext) => (IDlc)MemberwiseClone();

        /// <summary>The services of a DLC are its own interfaces.</summary>
        public virtual object GetService(System.Type serviceType) => serviceType != null && serviceType.IsInstanceOfType(this) ? this : null;

        protected virtual bool OnAttach() => true;

        protected virtual void OnPostAttach() { }

        protected virtual void OnPreDetach() { }

        protected virtual void OnDetach() { }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox
{
    public abstract partial class DlcBase : IDlc
    {
        public IWorkingContext WorkingContext { get; private set; }

        public virtual PreDetachResults CanUnload => default(PreDetachResults);

        public virtual string ClassName => GetType().FullName;

        bool IDlc.Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            Attach();
            return true;
        }

        void IDlc.PostAttach() { }

        void IDlc.PreDetach() => PreDetach();

        void IDlc.Detach()
        {
            Detach();
            WorkingContext = null;
        }

        IDlc IDlc.Clone(IWorkingContext workingContext) => (IDlc)MemberwiseClone();

        protected bool IsAttached => WorkingContext != null;

        protected virtual void Attach() { }

        protected virtual void PreDetach() { }

        protected virtual void Detach() { }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities
{
    public abstract partial class DlcBaseWithServices : Toolbox.DlcBase
    {
        private readonly System.Collections.Generic.Dictionary<System.Type, object> m_Services = new System.Collections.Generic.Dictionary<System.Type, object>();

        /// <summary>Offers <paramref name="service"/> under the interface <paramref name="serviceType"/>.</summary>
        protected void AddService(System.Type serviceType, object service) => m_Services[serviceType] = service;

        public object GetService(System.Type serviceType) => serviceType != null && m_Services.TryGetValue(serviceType, out object service) ? service : null;
    }
}
