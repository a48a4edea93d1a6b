// Stand-in (part 014): the working context as the platform's service container: its state and its services by type or by name.
using System;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.Basics
{
    public partial interface IPlatformServiceContainer
    {
        bool IsDetaching { get; set; }
        bool IsDetached { get; set; }
        object GetService(Type serviceType);
        object GetService(string serviceName);
    }

    public partial class WorkingContext : IPlatformServiceContainer
    {
        /// <summary>The environment the context runs in, for callers that hold the context untyped.</summary>
        public WorkingContextEnvironment WorkingContextEnvironment { get { return m_Environment; } }

        /// <summary>Whether the host runs under its automation interface (openness), set when that interface opened the project.</summary>
        public bool OpennessModeActive { get; set; }

        bool IPlatformServiceContainer.IsDetaching { get { return (bool)IsDetaching; } set { IsDetaching = value; } }
        bool IPlatformServiceContainer.IsDetached { get { return (bool)IsDetached; } set { IsDetached = value; } }

        /// <summary>A common service handed in under that type.</summary>
        object IPlatformServiceContainer.GetService(Type serviceType)
        {
            object service;
            return m_Services.TryGetValue(serviceType, out service) ? service : null;
        }

        /// <summary>The project's store by its platform name, else the DLC of that id.</summary>
        object IPlatformServiceContainer.GetService(string serviceName)
        {
            return serviceName == "Siemens.Automation.ObjectFrame.CorePersistence" ? ((IWorkingContext)this).GetCorePersistence() : (object)Load(serviceName);
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInProjectStore
    {
        /// <summary>The core context of the opened project.</summary>
        public ICoreContext ProjectContext { get { return LibraryContext; } }

        /// <summary>Whether the project is opened for reading only.</summary>
        public bool IsReadOnly { get; set; }
    }
}
