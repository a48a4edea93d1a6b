/*
 * Describes how to start a simulation or runtime process through the unmanaged layer when no tag
 * simulator is involved. It exposes the prog id given at construction, the process name as its Id
 * and a fixed Runtime error prefix. It needs no preparation against the instance store and starts
 * the process through the supplied process wrapper.
 */
using System;
using System.Diagnostics;

using Siemens.Welrator.Hmi.Transfer.Wrapper;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    ///  A start of a simulation or runtime instance that created with unmanaged layer without tag simulator. 
    /// </summary>
    internal class HmiDeviceStartSimulationOrRuntimeULB : IHmiDeviceStartSimulationOrRuntimeULB
    {
        private const string s_ErrorPrefix = "Runtime";
        private String m_progId;
        private String m_processName;

        /// <summary>
        /// Both values are required; an empty string is rejected with ArgumentNullException just as
        /// null is.
        /// </summary>
        internal HmiDeviceStartSimulationOrRuntimeULB(String progId, String processName)
        {
            if (String.IsNullOrEmpty(progId))
            {
                throw new ArgumentNullException("progId");
            }
            if (String.IsNullOrEmpty(processName))
            {
                throw new ArgumentNullException("processName");
            }
            m_progId = progId;
            m_processName = processName;
        }

        String IHmiDeviceStartSimulationOrRuntimeULB.ProgId
        {
            get
            {
                return m_progId;
            }
        }

        String IHmiDeviceStartSimulationOrRuntimeULB.ErrorPrefix
        {
            get
            {
                return s_ErrorPrefix;
            }
        }

        /// <summary>
        /// The Id is the process name, not the prog id.
        /// </summary>
        String IHmiDeviceStartSimulationOrRuntimeULB.Id
        {
            get
            {
                return m_processName;
            }
        }

        void IHmiDeviceStartSimulationOrRuntimeULB.Prepare(HmiDeviceSimulationAndRuntimeStore store)
        {
            // Nothing to do.
        }

        /// <summary>
        /// Returns the process the wrapper starts. Unlike the tag simulator variant, no existing
        /// process is looked up.
        /// </summary>
        Process IHmiDeviceStartSimulationOrRuntimeULB.StartProcess(IProcessWrapper processWrapper, String fileName, bool useShellExecution, String arguments, bool errorDialog)
        {
            if (processWrapper == null)
            {
                throw new ArgumentNullException("processWrapper");
            }
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            return processWrapper.StartProcess(fileName, useShellExecution, arguments, errorDialog);
        }
    }
}
