/*
 * Acts as a loadable component that creates a new InstructionProfileBusinessLogic for each core
 * object it is asked about. Attach stores the working context, and Clone builds a fresh factory
 * and attaches it to a given context. After Detach sets a flag, Attach, PostAttach, Clone and the
 * WorkingContext getter throw ObjectDisposedException.
 */
#pragma warning disable 1591
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using System;
using Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal class InstructionProfileBusinessLogicFactory : IDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Returned by the IDlc.ClassName property.
        /// </summary>
        private const string s_ClassName = "Siemens.Welrator.PlcLanguages.BlockLogic.InstructionProfileBusinessLogicFactory";
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Set by Detach and checked by CheckForDetach.
        /// </summary>
        private bool m_DetachCalled = false;

        private InstructionProfileBusinessLogicFactory() { }
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // The detach check runs before the null check, so a detached factory throws
            // ObjectDisposedException even when given null.
            CheckForDetach();
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            m_WorkingContext = workingContext;

            return true;
        }
        void IDlc.PostAttach()
        {
            CheckForDetach();
            // Nothing to do
        }
        void IDlc.PreDetach()
        { }

        PreDetachResults IDlc.CanUnload
        {
            get
            {
                // Always reports that unloading is allowed.
                return PreDetachResults.CanUnload;
            }
        }
        void IDlc.Detach()
        {
            // This only marks the factory; its other members throw from then on.
            m_DetachCalled = true;
        }
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            CheckForDetach();
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            IDlc cloneObj = new InstructionProfileBusinessLogicFactory();
            // PostAttach runs only after a successful Attach, and this Attach either returns true
            // or throws.
            if (cloneObj.Attach(workingContext))
            {
                cloneObj.PostAttach();
            }
            return cloneObj;
        }
        string IDlc.ClassName
        {
            get
            {
                return s_ClassName;
            }
        }
        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                CheckForDetach();
                return m_WorkingContext;
            }
        }

        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            // A new object is made on every call; a null coreObject throws ArgumentNullException
            // from its constructor.
            return new InstructionProfileBusinessLogic(coreObject);
        }
        private void CheckForDetach()
        {
            if (m_DetachCalled)
            {
                throw new ObjectDisposedException("Class InstructionProfileObjectHandler", "Detach already called");
            }
        }
    }
}
