// Stand-in for the host's archiving service: directories are zipped with the framework's zip support (only the files a filter takes, when one is given).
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

            /// <summary>Zips the files of a directory that the filter (a file-system filter: FileExists(name)) takes.</summary>
            public void ArchiveDirectory(string sourceDirName, string targetFileName, object options)
            {
                System.Reflection.MethodInfo takes = options == null ? null : System.Linq.Enumerable.FirstOrDefault(
                    System.Linq.Enumerable.SelectMany(options.GetType().GetInterfaces(), i => i.GetMethods()), m => m.Name == "FileExists");
                if (takes == null)
                {
                    ArchiveDirectory(sourceDirName, targetFileName);
                    return;
                }
                using (ZipArchive zip = ZipFile.Open(targetFileName, ZipArchiveMode.Create))
                {
                    foreach (string file in Directory.GetFiles(sourceDirName, "*", SearchOption.AllDirectories))
                    {
                        if ((bool)takes.Invoke(options, new object[] { file }))
                        {
                            zip.CreateEntryFromFile(file, file.Substring(sourceDirName.TrimEnd(Path.DirectorySeparatorChar).Length + 1).Replace(Path.DirectorySeparatorChar, '/'));
                        }
                    }
                }
            }
        }
    }
}
