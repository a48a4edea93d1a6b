using System;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Common AbstractDlc for IDB Browser Providers and Consumers
    /// </summary>
    public abstract class DragDropAbstractDlc : IDlc
    {
        #region Abstract Methods

        /// <summary>
        /// OnRequestNewInstance;
        /// </summary>
        /// <returns>New Instance</returns>
        protected abstract IDlc OnRequestNewInstance();

        #endregion

        #region Member Variables

        /// <summary>
        /// Set by Attach and cleared nowhere, so it remains readable after Detach through the
        /// protected property.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Once true, Attach, PostAttach, Clone and both IDlc getters throw
        /// ObjectDisposedException; PreDetach, CanUnload and Detach do not check it.
        /// </summary>
        private bool m_DetachCalled;

        private string m_ClassName;

        #endregion

        #region Properties implementing IDlc

        /// <summary>
        /// Working context interface
        /// </summary>
        protected IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
            set
            {
                m_WorkingContext = value;
            }
        }

        /// <summary>
        /// Attach method
        /// </summary>
        /// <param name="workingContext">input parameter working context interface</param>
        /// <returns>boolean value</returns>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // A detached instance cannot be attached again.
            CheckForDetach("Attach");

            if (null == workingContext)
            {
                throw new ArgumentNullException("workingContext");
            }

            // The context is stored before OnAttach runs, so overrides can already use
            // WorkingContext.
            m_WorkingContext = workingContext;

            return OnAttach();
        }

        /// <summary>
        /// Post attach method
        /// </summary>
        void IDlc.PostAttach()
        {
            CheckForDetach("PostAttach");

            OnPostAttach();
        }

        /// <summary>
        /// Pre Detach method
        /// </summary>
        void IDlc.PreDetach()
        {
            OnPreDetach();
        }

        /// <summary>
        /// Can unload method
        /// </summary>
        /// <returns>PreDetachResult</returns>
        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return OnCanUnload();
            }
        }

        /// <summary>
        /// Detach method
        /// </summary>
        void IDlc.Detach()
        {
            // The flag is set after OnDetach, so the override still runs while the instance counts
            // as attached.
            OnDetach();

            m_DetachCalled = true;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <param name="workingContext">working context interface</param>
        /// <returns>IDlc</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            CheckForDetach("Clone");

            if (null == workingContext)
            {
                throw new ArgumentNullException("workingContext");
            }

            // If the subclass returns null, or the clone's Attach returns false, Clone returns
            // null rather than throwing.
            IDlc clone = OnRequestNewInstance();
            if (null != clone)
            {
                if (clone.Attach(workingContext))
                {
                    // This runs the post-attach step on the clone.
                    clone.PostAttach();
                    return clone;
                }
            }
            return null;
        }

        /// <summary>
        /// Class name method
        /// </summary>
        string IDlc.ClassName
        {
            get
            {
                CheckForDetach("get ClassName");

                // The type name is computed once and cached for later calls.
                if (null == m_ClassName)
                {
                    m_ClassName = GetType().FullName;
                }

                return m_ClassName;
            }
        }

        /// <summary>
        /// Working context interface
        /// </summary>
        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                CheckForDetach("get WorkingContext");

                return m_WorkingContext;
            }
        }
        #endregion

        #region Other Protected Methods
        /// <summary>
        /// Checks for detach
        /// </summary>
        /// <param name="sourceMethod">source methods</param>
        protected void CheckForDetach(string sourceMethod)
        {
            if (m_DetachCalled)
            {
                // The message is the same fixed text whichever method made the call; sourceMethod
                // is not included.
                Exception thrownException = new ObjectDisposedException("Class AbstractAccessControlProviderMockDlc", "Detach already called");
                throw thrownException;
            }
        }

        /// <summary>
        /// On attach method
        /// </summary>
        /// <returns>boolean value</returns>
        protected virtual bool OnAttach()
        {
            return true;
        }

        /// <summary>
        /// On post attach method
        /// </summary>
        protected virtual void OnPostAttach()
        {
        }

        /// <summary>
        /// On pre detach method
        /// </summary>
        protected virtual void OnPreDetach()
        {
        }

        /// <summary>
        /// On detach method
        /// </summary>
        protected virtual void OnDetach()
        {
        }

        /// <summary>
        /// OnCanUnLoad method
        /// </summary>
        /// <returns>PreDetachResults</returns>
        protected virtual PreDetachResults OnCanUnload()
        {
            return PreDetachResults.Ok;
        }
        #endregion
    }
}
