using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// A class to hold references (but not ownership) of Simulation or Runtime instances.
    /// <br/>
    /// Each Simulation or Runtime instance may register at this store. This is done upon start. 
    /// Each instance can be stopped (again), using the stored reference.
    /// </summary>
    /// <remarks>
    /// Because the references are only used temporarrily some time after registration, they must not be linked to some live cycle.  
    /// </remarks>
    internal class HmiDeviceSimulationAndRuntimeStore
    {
        /// <summary>
        /// Holds one stop handle per id; registering an id again replaces the old handle.
        /// </summary>
        IDictionary<string, IHmiStopSimulationOrRuntime> m_store = new Dictionary<string, IHmiStopSimulationOrRuntime>();

        internal IEnumerable<KeyValuePair<string, IHmiStopSimulationOrRuntime>> GetRegisteredComponents()
        {
            // Returns a copy, so callers can deregister while they iterate over the result.
            return new Dictionary<string, IHmiStopSimulationOrRuntime>(m_store);
        }

        internal bool TryGetRegisteredComponent(string id, out IHmiStopSimulationOrRuntime stopSimulationOrRuntimeComponent)
        {
            return m_store.TryGetValue(id, out stopSimulationOrRuntimeComponent);
        }

        internal void Register(string id, IHmiStopSimulationOrRuntime stopSimulationOrRuntimeComponent)
        {
            // A null or empty id throws ArgumentNullException, in the empty case too.
            if (String.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }
            if (stopSimulationOrRuntimeComponent == null)
            {
                throw new ArgumentNullException("stopSimulationOrRuntimeComponent");
            }
            // Add a new simulation or runtime.
            if (m_store.ContainsKey(id))
            {
                m_store[id] = stopSimulationOrRuntimeComponent;
                return;
            }

            m_store.Add(id, stopSimulationOrRuntimeComponent);
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        internal void Deregister(string id)
        {
            m_store.Remove(id);
        }
    }
}
