// Stand-in for the engineering host's project services (part 011): the project manager with the open project, the release management of the project (its compatibility version; the products of a device count as installed when the installation holds the device's mapping file), the character restrictions of names and the application attributes the HMI model gives an application (its device's runtime family and type).
using System;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan;

namespace Siemens.Welrator.Hmi.Host
{
    public sealed partial class HmiProjectStandIn
    {
        /// <summary>The project's compatibility version.</summary>
        public Version ProjectVersion { get; set; }

        private void RegisterProjectServices()
        {
            StandInCoreAttributes.Register();
            WorkingContext.RegisterDlc("Siemens.Automation.DomainServices.OnlineService", new OnlineService(this).Dlc<Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IOnlineService>, DlcMode.Singleton, typeof(Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IOnlineService));
            ProjectVersion = new Version(17, 0);
            Siemens.Automation.Basics.WorkingContext.ApplicationWorkingContextInBusinessLogic = WorkingContext;
            WorkingContext.RegisterDlc("Siemens.Automation.CommonServices.ProjectManager", new ProjectManager(this).Dlc<IProjectManager>, DlcMode.Singleton, typeof(IProjectManager));
            WorkingContext.RegisterDlc("Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService", new ReleaseManagement(this).Dlc<IReleaseManagementService>, DlcMode.Singleton, typeof(IReleaseManagementService));
            WorkingContext.RegisterDlc("Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.CharacterRestriction.CharacterRestrictionService", new CharacterRestriction().Dlc<ICharacterRestrictionService>, DlcMode.Singleton, typeof(ICharacterRestrictionService));
        }

        /// <summary>The character restrictions of names: their length, and for file names the characters and names a file system refuses.</summary>
        private sealed class CharacterRestriction : HostService
        {
            private static readonly string[] s_Reserved = { "CON", "PRN", "AUX", "NUL", "COM1", "COM2", "COM3", "COM4", "LPT1", "LPT2", "LPT3" };

            public bool CheckCharacterRestrictions(CharacterRestrictionParameters checkParams, out MultiLanguageString errorString)
            {
                CharacterRestrictionsObject rules = checkParams.CharacterRestrictionObject;
                string value = checkParams.ValueToValidate ?? string.Empty;
                string problem = value.Length > rules.MaxTextLength || value.Length < rules.MinTextLength ? "InvalidLength"
                               : rules.CRFlags.HasFlag(CharacterRestrictionFlags.AllowedCharacterSets) && value.Any(char.IsControl) ? "InvalidCharacters"
                               : rules.CRFlags.HasFlag(CharacterRestrictionFlags.RegularExpressionFormat) && rules.RegularExpressionFormat == Siemens.Welrator.Hmi.Utah.Common.Base.PreDefinedRegExpFormat.Filename
                                 && (value.Length == 0 || value.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0 || value.EndsWith(".") || value.EndsWith(" ") || s_Reserved.Contains(value.ToUpperInvariant())) ? "InvalidFileName"
                               : null;
                errorString = problem != null && checkParams.GiveReason ? new MultiLanguageString(problem, typeof(CharacterRestriction), checkParams.PropertyName) : null;
                return problem == null;
            }
        }

        /// <summary>The device an object of the project belongs to (its device data or its application data).</summary>
        public HmiDeviceStandIn DeviceOf(ICoreObject coreObject)
        {
            return Devices.FirstOrDefault(d => Equals(d.CoreObject, coreObject) || Equals(d["ApplicationData"], coreObject));
        }

        /// <summary>The online service: the devices of the project are configured ones, no nodes of the life list.</summary>
        private sealed class OnlineService : HostService
        {
            private readonly HmiProjectStandIn m_Project;
            public OnlineService(HmiProjectStandIn project) { m_Project = project; }
            public bool IsLifelistNode(ICoreObject device) { return m_Project.DeviceOf(device) == null; }
        }

        private sealed class ProjectManager : HostService
        {
            private readonly HmiProjectStandIn m_Project;
            public ProjectManager(HmiProjectStandIn project) { m_Project = project; }
            public string CurrentProjectPath { get { return m_Project.ProjectFolder; } }
            public ICurrentCoreContextHandler CurrentCoreContextHandler { get { return StandInProxy.Create<ICurrentCoreContextHandler>(this); } }
            public IProject Project { get { return StandInProxy.Create<IProject>(this); } }
            public IPersistenceWorkingContext PersistenceWorkingContext { get { return StandInProxy.Create<IPersistenceWorkingContext>(this); } }
            public IDlcManager DlcManager { get { return m_Project.WorkingContext; } }
            public event EventHandler<System.ComponentModel.CancelEventArgs> PreArchive;
        }

        private sealed class ReleaseManagement : HostService
        {
            private readonly HmiProjectStandIn m_Project;
            public ReleaseManagement(HmiProjectStandIn project) { m_Project = project; }
            public Version ProjectCompatibilityVersion { get { return m_Project.ProjectVersion; } }

            public bool AreProductsInstalled(ICoreObject[] objects)
            {
                return objects.All(o =>
                {
                    HmiDeviceStandIn device = m_Project.DeviceOf(o);
                    string mapping, version;
                    return device != null && device.TypeAttributes.TryGetValue("DeviceMapping", out mapping) && device.TypeAttributes.TryGetValue("TransferVersion", out version)
                           && File.Exists(Path.Combine(m_Project.InstallFolder, "data", "hmi", "transfer", version, mapping));
                });
            }
        }
    }

    public partial class HmiDeviceStandIn
    {
        /// <summary>The application attributes of the device's application data, as the HMI model answers them from the device.</summary>
        internal void AnswerApplicationAttributes(ICoreObject applicationData)
        {
            ((StandInCoreObject)StandInProxy.TargetOf(applicationData)).SetAttributeSet(typeof(IHmiApplicationAttributes), StandInProxy.Create<IAttributeSet>(this, typeof(IHmiApplicationAttributes)));
            ((StandInCoreObject)StandInProxy.TargetOf(applicationData)).SetAttributeSet(typeof(Siemens.Welrator.HwConfiguration.Model.IConfigBaseData), StandInProxy.Create<IAttributeSet>(this, typeof(Siemens.Welrator.HwConfiguration.Model.IConfigBaseData)));
        }

        /// <summary>The configuration object type of the device (its type's name).</summary>
        public string ConfigObjectTypeName { get { string type; return TypeAttributes.TryGetValue("ConfigObjectType", out type) ? type : null; } }

        public string HmiRuntimeId { get { return this["Runtime"] != null ? this["Runtime"].ToString() : null; } }
    }
}
