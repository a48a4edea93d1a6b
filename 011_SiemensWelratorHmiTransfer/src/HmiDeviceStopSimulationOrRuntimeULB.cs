/*
 * Stops or checks a simulation or runtime started through the unmanaged layer. It holds the
 * started Process and hands both the running check and the stop to a process wrapper.
 */
using System;
using System.Diagnostics;

using Siemens.Welrator.Hmi.Transfer.Wrapper;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// A stop of a simulation or runtime instance that created with unmanaged layer. 
    /// </summary>
    internal class HmiDeviceStopSimulationOrRuntimeULB : IHmiStopSimulationOrRuntime
    {
        private Process m_process;
        private String m_id;
        private IProcessWrapper m_processWrapper;

        /// <summary>
        /// The process, the wrapper and a non-empty id are all required, so IsRunning and Stop
        /// never see a missing reference.
        /// </summary>
        internal HmiDeviceStopSimulationOrRuntimeULB(Process process, String id, IProcessWrapper processWrapper)
        {
            if (process == null)
            {
                throw new ArgumentNullException("process");
            }
            if (processWrapper == null)
            {
                throw new ArgumentNullException("processWrapper");
            }
            if (String.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }

            m_process = process;
            m_id = id;
            m_processWrapper = processWrapper;
        }

        String IHmiStopSimulationOrRuntime.Id
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// Whether a process that has already exited counts as running is decided by the wrapper.
        /// </summary>
        Boolean IHmiStopSimulationOrRuntime.IsRunning()
        {
            return m_processWrapper.IsRunning(m_process);
        }

        void IHmiStopSimulationOrRuntime.Stop()
        {
            m_processWrapper.StopProcess(m_process);
        }
    }
}
