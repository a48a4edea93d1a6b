// Stand-in for the ES compiler's download task files (sibling product part): a compiled device's Generates folder holds DownloadTask.xml (and DownloadTaskDeltaRT.xml) naming its project id and the files to send, by section, as <DownloadTask ProjectId=".." RuntimeAddonId=".."><Section Name=".."><File Source="relative to the device folder" Target="path on the device"/></Section></DownloadTask>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport
{
    /// <summary>The files of a download task file, sections that are ignored left out; sources relative to the device folder.</summary>
    public partial class DownloadTaskManagerBase
    {
        private string m_IntermediateDirectory;

        public virtual IList<KeyValuePair<string, string>> FullDownloadDictionary { get; set; }

        public virtual IList<KeyValuePair<string, string>> DeltaDownloadDictionary { get; set; }

        public virtual string ResolveFullSourcePath(string sourcePath)
        {
            return Path.Combine(m_IntermediateDirectory, sourcePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        public static T Deserialize<T>(string pathToDownloadTaskFile, string intermediateDirectory, IList<string> ignoredSections, bool arg3)
        {
            var manager = (DownloadTaskManagerBase)(object)Activator.CreateInstance<T>();
            manager.m_IntermediateDirectory = intermediateDirectory;
            List<KeyValuePair<string, string>> files = Read(pathToDownloadTaskFile).Elements("Section")
                .Where(section => ignoredSections == null || !ignoredSections.Contains((string)section.Attribute("Name")))
                .SelectMany(section => section.Elements("File"))
                .Select(file => new KeyValuePair<string, string>((string)file.Attribute("Source"), (string)file.Attribute("Target")))
                .ToList();
            manager.FullDownloadDictionary = files;
            manager.DeltaDownloadDictionary = files;
            return (T)(object)manager;
        }

        internal static XElement Read(string pathToDownloadTaskFile)
        {
            return XDocument.Load(pathToDownloadTaskFile).Root;
        }

        internal static string Generates(string intermediateDirectory, string file)
        {
            return Path.Combine(intermediateDirectory, "Generates", file);
        }
    }
}

namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL
{
    public partial class HmiIlDownloadTaskManager
    {
        public static string GetPathToDownloadTaskFile(string intermediateDirectory) { return Generates(intermediateDirectory, "DownloadTask.xml"); }

        public static string GetPathToDeltaDownloadTaskFile(string intermediateDirectory) { return Generates(intermediateDirectory, "DownloadTaskDeltaRT.xml"); }

        public static string GetProjectSettingsFilePath(string intermediateDirectory) { return Generates(intermediateDirectory, "ProjectCharacteristics.rdf"); }

        public static string GetProjectId(string pathToDownloadTaskFile) { return (string)Read(pathToDownloadTaskFile).Attribute("ProjectId"); }

        public static string GetRuntimeAddonId(string pathToDownloadTaskFile) { return (string)Read(pathToDownloadTaskFile).Attribute("RuntimeAddonId"); }

        public virtual void FinishDownload() { }
    }
}

namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart
{
    public partial class CeSmartDownloadTaskManager
    {
        public static string GetPathToDownloadTaskFile(string generatesDirectory) { return Path.Combine(generatesDirectory, "DownloadTask.xml"); }

        public static string GetProjectSettingsFilePath(string generatesDirectory) { return Path.Combine(generatesDirectory, "ProjectCharacteristics.rdf"); }
    }
}
