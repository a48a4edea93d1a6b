namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using System.Diagnostics;
    using Siemens.Automation.Basics;

    /// <summary>
    /// Host class for <see cref="IWorkingContextProvider"/> interface.
    /// </summary>
    internal class WorkingContextProviderHost : IWorkingContextProvider
    {
        /// <summary>
        /// The working context instance.
        /// </summary>
        private readonly IWorkingContext m_WorkingContext;

        /// <summary>
        /// Creates a new instance of the <see cref="WorkingContextProviderHost"/> class.
        /// </summary>
        /// <param name="workingContext">Working context instance to host.</param>
        internal WorkingContextProviderHost(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                // Rejected here so that the explicit WorkingContext getter never returns null.
                throw new System.ArgumentNullException("workingContext", "The parameter must not be null!");
            }

            m_WorkingContext = workingContext;
        }

        /// <summary>
        /// Gets the working context instance.
        /// </summary>
        IWorkingContext IWorkingContextProvider.WorkingContext
        {
            [DebuggerStepThrough()]
            get
            {
                return m_WorkingContext;
            }
        }        
    }
}
