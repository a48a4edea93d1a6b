/*
 * Chooses, by runtime compiler family string, an object that supplies a device's loader,
 * simulator, maintenance class, runtime type and simulator checks. The factory maps the string to
 * one of four family classes. Those classes share a base that checks whether the simulator is
 * installed, through the registry, and whether it is running, through the process list. Each
 * subclass fixes its process name, simulator ProgID and runtime type string. The SCADA family
 * inherits everything from the CE family except its flag and runtime type, and the HmiIl family
 * returns no loader.
 */
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.DeviceDlc;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Transfer.Wrapper;

namespace Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData
{
    /// <summary>
    /// Picks the loader, simulator and maintenance classes of a device by its runtime compiler family. The
    /// family is matched as a case-insensitive prefix, as the download behaviour factory does.
    /// </summary>
    internal class RuntimeCompilerFamilyDataFactory : IRuntimeCompilerFamilyDataFactory
    {
        /// <summary>
        /// Shared instance; the factory keeps no state, and each call builds a new family object,
        /// so callers never share one.
        /// </summary>
        internal static readonly RuntimeCompilerFamilyDataFactory Singleton = new RuntimeCompilerFamilyDataFactory();

        public IRuntimeCompilerFamilyData GetRuntimeCompilerFamilyData(string runtimeCompilerFamily)
        {
            // A null family fails here with ArgumentNullException instead of reaching the
            // ArgumentException at the end, since StartsWith would throw on null anyway.
            if (runtimeCompilerFamily == null)
            {
                throw new ArgumentNullException("runtimeCompilerFamily");
            }
            if (runtimeCompilerFamily.StartsWith("smart", StringComparison.OrdinalIgnoreCase))
            {
                return new SmartRuntimeCompilerFamilyData();
            }
            if (runtimeCompilerFamily.StartsWith("cert", StringComparison.OrdinalIgnoreCase))
            {
                return new CeRuntimeCompilerFamilyData();
            }
            if (runtimeCompilerFamily.StartsWith("hmiilrt", StringComparison.OrdinalIgnoreCase))
            {
                return new HmiIlRuntimeCompilerFamilyData();
            }
            // Two prefixes lead to the same class; for example, both "PCRT_x" and "scada_y" yield
            // the SCADA family.
            if (runtimeCompilerFamily.StartsWith("pcrt", StringComparison.OrdinalIgnoreCase)
                || runtimeCompilerFamily.StartsWith("scada", StringComparison.OrdinalIgnoreCase))
            {
                return new ScadaRuntimeCompilerFamilyData();
            }
            // Any other value throws, including a family that only contains a known prefix later
            // in the string, such as "x_smart".
            throw new ArgumentException("runtimeCompilerFamily must have either of the values: cert, smart, hmiilrt, pcrt, scada");
        }
    }

    /// <summary>What the families share: the simulator counts as installed when its server is registered.</summary>
    internal abstract class RuntimeCompilerFamilyDataBase : IRuntimeCompilerFamilyData
    {
        public abstract string Processname { get; }

        public virtual bool IsScada
        {
            get { return false; }
        }

        protected abstract string SimulatorProgID { get; }

        protected abstract string RuntimeType { get; }

        /// <summary>
        /// The tiaVersion argument is ignored here; the Smart family overrides this to take it into
        /// account.
        /// </summary>
        public virtual bool IsSimulatorInstalled(string tiaVersion)
        {
            // Installed means the ProgID resolves to a CLSID whose LocalServer32 default value is
            // non-empty; an unregistered ProgID yields null and therefore false.
            return !string.IsNullOrEmpty(RegistryWrapper.GetLocalServer32FromProgID(SimulatorProgID));
        }

        public bool IsSimulatorRunning()
        {
            // True as soon as the wrapper reports at least one process for the family's
            // Processname, so any running instance counts.
            return ProcessWrapper.GetProcessesStartingWith(Processname).Any();
        }

        public string GetRuntimeType(IConfigBaseData configbaseData)
        {
            // The configuration data is not consulted; the result depends only on the family, for
            // example "RuntimeType::Scada" for the PC runtime.
            return RuntimeType;
        }

        public abstract IHmiSimulate GetSimulator(IHmiDevice device, IWorkingContext workingContext);

        /// <summary>
        /// Every family except HmiIl uses this default maintenance class, built from the same
        /// device, context and save parameter.
        /// </summary>
        public virtual IHmiDeviceMaintenance GetDeviceMaintenance(IHmiDevice device, IWorkingContext workingContext, ProSaveParameter parameter)
        {
            return new HmiDeviceMaintenanceULB(device, workingContext, parameter);
        }

        public abstract IHmiLoader GetLoader(IHmiDevice device, IWorkingContext workingContext, ICommand command);
    }

    /// <summary>Basic panels (SmaRT runtime): transfer DLL loader and simulator.</summary>
    internal class SmartRuntimeCompilerFamilyData : RuntimeCompilerFamilyDataBase
    {
        public override string Processname { get { return "HmiSRT"; } }

        protected override string SimulatorProgID { get { return "SiemensHMI.TIA.HmiSrtLoader.0"; } }

        protected override string RuntimeType { get { return "RuntimeType::SmaRT"; } }

        /// <summary>The simulator asks for the runtime of the version (and takes that runtime's ProgID).</summary>
        public override bool IsSimulatorInstalled(string tiaVersion)
        {
            return HmiDeviceSimulatorSmart.IsRuntimeSimulatorInstalled(tiaVersion);
        }

        public override IHmiSimulate GetSimulator(IHmiDevice device, IWorkingContext workingContext)
        {
            return new HmiDeviceSimulatorSmart(device, workingContext);
        }

        public override IHmiLoader GetLoader(IHmiDevice device, IWorkingContext workingContext, ICommand command)
        {
            return new HmiDeviceLoaderSmart(device, workingContext);
        }
    }

    /// <summary>Comfort panels (CE runtime): online loader over the runtime download provider.</summary>
    internal class CeRuntimeCompilerFamilyData : RuntimeCompilerFamilyDataBase
    {
        public override string Processname { get { return "HmiRtm"; } }

        protected override string SimulatorProgID { get { return "WelratorHMI.CoRtHmiRTm"; } }

        protected override string RuntimeType { get { return "RuntimeType::CeComfort"; } }

        public override IHmiSimulate GetSimulator(IHmiDevice device, IWorkingContext workingContext)
        {
            return new HmiDeviceSimulatorOLB(device, workingContext);
        }

        public override IHmiLoader GetLoader(IHmiDevice device, IWorkingContext workingContext, ICommand command)
        {
            return new HmiDeviceLoaderOnlineOLB(device, workingContext);
        }
    }

    /// <summary>PC runtime: as the CE family, marked as SCADA.</summary>
    internal class ScadaRuntimeCompilerFamilyData : CeRuntimeCompilerFamilyData
    {
        /// <summary>
        /// Only this flag and the runtime type differ from the CE family; the process name, ProgID,
        /// simulator and loader are inherited.
        /// </summary>
        public override bool IsScada
        {
            get { return true; }
        }

        protected override string RuntimeType { get { return "RuntimeType::Scada"; } }
    }

    /// <summary>Newer devices: simulation through the local runtime, maintenance over the session interface; the
    /// download goes through the session download service, not through a loader.</summary>
    internal class HmiIlRuntimeCompilerFamilyData : RuntimeCompilerFamilyDataBase
    {
        public override string Processname { get { return "HmiIlRt"; } }

        /// <summary>
        /// The ProgID equals the process name, and the base installation check applies to it
        /// unchanged.
        /// </summary>
        protected override string SimulatorProgID { get { return "HmiIlRt"; } }

        protected override string RuntimeType { get { return "RuntimeType::HmiIl"; } }

        public override IHmiSimulate GetSimulator(IHmiDevice device, IWorkingContext workingContext)
        {
            return new HmiDeviceSimulatorHmiUARt(device, workingContext, new HmiDeviceSimulationDownloadService(workingContext, device));
        }

        /// <summary>
        /// parameter.Connection must be non-null and castable to IServiceProvider, or this throws;
        /// if the service is not an IOmsClientSession, null is passed as the session.
        /// </summary>
        public override IHmiDeviceMaintenance GetDeviceMaintenance(IHmiDevice device, IWorkingContext workingContext, ProSaveParameter parameter)
        {
            // The session of the connection the user chose (asking for it logs in), and the node it goes to.
            return new HmiDeviceMaintenanceUA(device, workingContext, ((IServiceProvider)parameter.Connection).GetService(typeof(IOmsClientSession)) as IOmsClientSession, parameter.Connection.Node, parameter);
        }

        public override IHmiLoader GetLoader(IHmiDevice device, IWorkingContext workingContext, ICommand command)
        {
            // Callers must expect a null loader for this family, since the download does not use
            // one.
            return null;
        }
    }
}
