// Stand-in for the host's file service: paths are resolved below an installation folder on this machine
// (setting P011_INSTALL_DIR, else the folder of the running program) and read from the local disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Siemens.Automation.Basics.FileService
{
    /// <summary>A path of the file service: where it starts and the path below that start.</summary>
    public partial class FilePath
    {
        public FileServiceStrategy Strategy { get; private set; }

        public string RelativePath { get; private set; }

        public static FilePath CreateFilePath(FileServiceStrategy strategy, string relativePath)
        {
            return new FilePath { Strategy = strategy, RelativePath = relativePath ?? string.Empty };
        }

        public static FilePath CombineFilePath(FilePath basePath, string relativePath)
        {
            return new FilePath { Strategy = basePath.Strategy, RelativePath = Path.Combine(basePath.RelativePath, relativePath) };
        }

        /// <summary>The path on this machine: a path of the default file system as it is, the others below the installation folder.</summary>
        public string ToLocalPath()
        {
            string relative = RelativePath.Replace('\\', Path.DirectorySeparatorChar);
            if (Strategy == FileServiceStrategy.DefaultFileSystem || Path.IsPathRooted(relative))
            {
                return relative;
            }
            string root = Environment.GetEnvironmentVariable("P011_INSTALL_DIR");
            return Path.Combine(string.IsNullOrEmpty(root) ? AppDomain.CurrentDomain.BaseDirectory : root, relative);
        }

        public override string ToString()
        {
            return RelativePath;
        }
    }

    public partial class FileServiceFacade
    {
        private static IFileService s_FileService = new LocalFileService();

        public static IFileService FileService
        {
            get { return s_FileService; }
            set { s_FileService = value; }
        }

        /// <summary>The file service over the local disk.</summary>
        private sealed class LocalFileService : IFileService
        {
            private static string Local(object path)
            {
                FilePath filePath = path as FilePath;
                return filePath != null ? filePath.ToLocalPath() : Convert.ToString(path).Replace('\\', Path.DirectorySeparatorChar);
            }

            public Stream ReadFile(FilePath fp) { return File.OpenRead(Local(fp)); }

            public bool ExistsFile(FilePath fp) { return File.Exists(Local(fp)); }

            public string GetAbsolutePath(object fp) { return Path.GetFullPath(Local(fp)); }

            public bool ExistsDirectory(FilePath directory) { return Directory.Exists(Local(directory)); }

            public bool FileExists(string path) { return File.Exists(Local(path)); }

            public IEnumerable<FilePath> GetDirectories(FilePath directory)
            {
                string local = Local(directory);
                return Directory.Exists(local)
                    ? Directory.GetDirectories(local).Select(d => FilePath.CreateFilePath(FileServiceStrategy.DefaultFileSystem, d)).ToList()
                    : new List<FilePath>();
            }

            public IEnumerable<FilePath> GetFiles(FilePath directory, string pattern)
            {
                string local = Local(directory);
                return Directory.Exists(local)
                    ? Directory.GetFiles(local, pattern).Select(f => FilePath.CreateFilePath(FileServiceStrategy.DefaultFileSystem, f)).ToList()
                    : new List<FilePath>();
            }
        }
    }
}
