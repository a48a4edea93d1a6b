// Stand-in for the engineering host framework (Siemens.Automation.Basics.MetaService): only the members the parts call.
namespace Siemens.Automation.Basics.MetaService
{
    public partial class MetaServiceFacade
    {
        private static IMetaService s_InstallationMetaService = new DirectoryMetaService();

        /// <summary>The meta data of the installation: one folder per service below the meta directory.</summary>
        public static IMetaService InstallationMetaService { get { return s_InstallationMetaService; } set { s_InstallationMetaService = value; } }

        private sealed class DirectoryMetaService : IMetaService
        {
            public global::Siemens.Automation.Basics.FileService.IMetaAccess GetServiceMeta(string serviceName)
            {
                return new DirectoryMetaAccess(global::System.IO.Path.Combine(global::Siemens.Automation.Basics.PlatformEnvironment.MetaDirectory, serviceName));
            }
        }

        private sealed class DirectoryMetaAccess : global::Siemens.Automation.Basics.FileService.IMetaAccess
        {
            private readonly string m_Directory;
            public DirectoryMetaAccess(string directory) { m_Directory = directory; }
            public global::System.Collections.Generic.IEnumerable<string> GetFiles()
            {
                return global::System.IO.Directory.Exists(m_Directory) ? global::System.IO.Directory.GetFiles(m_Directory, "*.xml") : new string[0];
            }
            public global::System.IO.Stream Open(string fileName) { return global::System.IO.File.OpenRead(global::System.IO.Path.Combine(m_Directory, fileName)); }
            public void Dispose() { }
        }
    }

    public partial interface IMetaService
    {
        global::Siemens.Automation.Basics.FileService.IMetaAccess GetServiceMeta(string serviceName);
    }

}
