using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base for working-context components; every member is virtual and does nothing beyond storing
    /// the context, so subclasses override only what they need.
    /// </summary>
    public  class AbstractDlc
        : IDlc
    {
        /// <summary>
        /// Attaches the dlc instance and hooks events to the given working context
        /// </summary>
        public virtual bool Attach(IWorkingContext workingContext)
        {
            //Assign WorkingContext
            m_WorkingContext = workingContext;
            return true;
        }


        public virtual PreDetachResults CanUnload
        {
            // Returns the enum's zero value, so unloading is never vetoed unless a subclass
            // overrides this.
            get { return default(PreDetachResults); }
        }
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Shares the field behind WorkingContext, so a subclass setting it changes what
        /// WorkingContext returns.
        /// </summary>
        protected IWorkingContext DlcWorkingContext
        {
            get { return m_WorkingContext; }
            set { m_WorkingContext = value; }
        }

        public virtual string ClassName
        {
            get { return GetType().ToString(); }
        }

        public virtual IDlc Clone(IWorkingContext workingContext)
        {
            // Null means this component is not cloned into another working context.
            return null;
        }

        /// <summary>
        /// Detaches this dlc
        /// </summary>
        public virtual void Detach()
        {
        }


        public virtual void PostAttach()
        {
        }

        public virtual void PreDetach()
        {
        }

        /// <summary>
        /// If not provided, a default implementation is installed by business logic controller which is calling WorkingContextProvider
        /// property.
        /// </summary>
        public virtual IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }
    }
}
