// Stand-in for the host's software package containers: the containers the installation defines (name and version), those assigned to a version-controlled object (served by its business logic), and the service that finds the defined ones; the release management service, which tells whether the products of controllers are installed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices.ReleaseManagement;

namespace Siemens.Welrator.HwConfiguration.IPI.Core.Model
{
    /// <summary>A software package container of a version.</summary>
    public sealed class StandInPackageContainer : IPackageContainer
    {
        public StandInPackageContainer(string name, string version) { Name = name; Version = version; }

        public dynamic Name { get; set; }
        public string Version { get; private set; }

        public override string ToString() { return Name + " " + Version; }
    }

    /// <summary>The package containers assigned to a version-controlled object (e.g. a controller target); business logic of
    /// the object that serves them as its package container support. A caller may remove containers while it walks them.</summary>
    public sealed class StandInPackageContainerSupport : IPackageContainerSupport, IServiceProvider
    {
        private readonly List<IPackageContainer> m_Containers = new List<IPackageContainer>();

        public void Add(IPackageContainer newPackageContainer) { m_Containers.Add(newPackageContainer); }
        public void Remove(IPackageContainer pc) { m_Containers.Remove(pc); }
        public IEnumerator<IPackageContainer> GetEnumerator() { return m_Containers.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public object GetService(Type serviceType) { return serviceType == typeof(IPackageContainerSupport) ? this : null; }
    }

    public partial class PackageVersion
    {
        private readonly string m_Version;
        public PackageVersion(string version) { m_Version = version; }
        public override string ToString() { return m_Version; }
    }

    /// <summary>The package container service: the containers the installation defines, each by name and version.</summary>
    public sealed class StandInPackageContainerService : IPackageContainerService
    {
        private readonly List<StandInPackageContainer> m_Defined;

        public StandInPackageContainerService(params StandInPackageContainer[] defined) { m_Defined = defined.ToList(); }

        public bool PackageContainerExists(string package, object version) { return GetPackageContainer(package, version) != null; }

        public dynamic GetPackageContainer(string package, object version)
        {
            return m_Defined.FirstOrDefault(pc => pc.Name == package && pc.Version == Convert.ToString(version));
        }
    }

    /// <summary>The release management service: the products of controller targets are installed when the installation (the package
    /// container service of the working context) defines each package container assigned to them.</summary>
    public sealed class StandInReleaseManagementService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase
    {
        public bool AreProductsInstalled(Siemens.Automation.ObjectFrame.ICoreObject[] targets)
        {
            var installed = WorkingContext.GetCommonService<IPackageContainerService>();
            return targets.All(target => ((IEnumerable<IPackageContainer>)target.GetService<IPackageContainerSupport>() ?? new IPackageContainer[0])
                .OfType<StandInPackageContainer>().All(pc => installed.PackageContainerExists(pc.Name, pc.Version)));
        }
    }
}
