// Stand-in for the host's archiving service: directories are zipped with the framework's zip support.
using System.IO;
using System.IO.Compression;

namespace Siemens.Automation.Archiving
{
    public partial class ArchivingServiceFacade
    {
        private static IDirectoryArchivingHelper s_DirectoryArchivingHelper = new ZipDirectoryArchivingHelper();

        /// <summary>The helper that zips directories.</summary>
        public static IDirectoryArchivingHelper DirectoryArchivingHelper
        {
            get { return s_DirectoryArchivingHelper; }
            set { s_DirectoryArchivingHelper = value; }
        }

        /// <summary>Zips a directory with the framework's zip support.</summary>
        private sealed class ZipDirectoryArchivingHelper : IDirectoryArchivingHelper
        {
            public void ArchiveDirectory(string sourceDirName, string targetFileName)
            {
                ZipFile.CreateFromDirectory(sourceDirName, targetFileName, CompressionLevel.Optimal, false);
            }

            public void ArchiveDirectory(string sourceDirName, string targetFileName, object options)
            {
                ArchiveDirectory(sourceDirName, targetFileName);
            }
        }
    }
}
