// Stands for the NC device's archive service: it writes and reads archive files of the NC's files, PLC data, drive parameters,
// HMI files and compile cycles, reporting each step.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly ArchiveService Archives = new ArchiveService();
        /// <summary>Version of the NC's system software.</summary>
        public static string SoftwareVersion = "01.00.00";
    }

    /// <summary>What an archive job reports.</summary>
    public enum ArchiveReport { Progress, Info, Error, Completed, Canceled }

    /// <summary>Questions an archive job asks before it goes on.</summary>
    public enum ArchiveQuestion { Overwrite, ReadArchive }

    /// <summary>Archive jobs, one at a time; an archive is a text file of header lines and %entries with their data.</summary>
    public class ArchiveService
    {
        public static readonly string[] TypeNames = { "Undefined", "Setup", "PlcUpgrade", "Papertape", "Standard", "Other" };
        private volatile bool m_bCancel;

        /// <summary>The entries of an archive: header lines and entry names, without the data.</summary>
        public string[] Entries(string path)
        {
            if (!File.Exists(path)) return null;
            return File.ReadAllLines(path).Where(l => !l.StartsWith("=")).ToArray();
        }

        /// <summary>Type number of an archive (index of TypeNames); paper tape files start with %_N_.</summary>
        public int TypeOf(string path)
        {
            if (!File.Exists(path)) return 0;
            string[] lines = File.ReadAllLines(path);
            if (lines.Length > 0 && lines[0].StartsWith("%_N_")) return 3;
            if (lines.Length > 1 && lines[0] == ";---archive---") return Math.Max(0, Array.IndexOf(TypeNames, lines[1].Substring(1)));
            return 0;
        }

        public void Cancel() { m_bCancel = true; }

        /// <summary>Writes an archive of the given entries (//NC/... files, PLC:variable, DRIVE_ASCII:/DRIVE_BINARY:object, files of
        /// this computer) on a worker thread.</summary>
        public void Create(string archive, int type, string[] entries, string creator, string comment, Action<ArchiveReport, int, string> report, Func<ArchiveQuestion, string, bool> ask)
        {
            m_bCancel = false;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (File.Exists(archive) && !ask(ArchiveQuestion.Overwrite, archive))
                {
                    report(ArchiveReport.Error, 0, archive + " exists");
                    report(ArchiveReport.Completed, 100, archive);
                    return;
                }
                var text = new StringBuilder();
                text.Append(";---archive---\n;" + TypeNames[type] + "\n;---comment---\n");
                foreach (string line in (comment ?? "").Replace("\r", "").Split('\n'))
                    text.Append(";" + line + "\n");
                text.Append(";---comment end---\n;---creator---\n;" + creator + "\n;---creation stamp---\n;"
                    + (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds + "\n;Systemsoftware_NCU_V" + NcDevice.SoftwareVersion + "\n");
                for (int i = 0; i < entries.Length; i++)
                {
                    if (m_bCancel) { report(ArchiveReport.Canceled, 0, archive); return; }
                    byte[] data = ReadEntry(entries[i]);
                    if (data == null)
                        report(ArchiveReport.Error, 0, entries[i]);
                    else
                        text.Append("%" + entries[i] + "\n=" + Convert.ToBase64String(data) + "\n");
                    report(ArchiveReport.Progress, (i + 1) * 100 / entries.Length, entries[i]);
                }
                File.WriteAllText(archive, text.ToString());
                report(ArchiveReport.Completed, 100, archive);
            });
        }

        /// <summary>Writes the NC files as a paper tape: %_N_NAME_TYPE, ;$PATH=/_N_DIR_TYPE and the text of each.</summary>
        public void CreatePaperTape(string archive, string[] files, bool crlf, Action<ArchiveReport, int, string> report, Func<ArchiveQuestion, string, bool> ask)
        {
            m_bCancel = false;
            ThreadPool.QueueUserWorkItem(state =>
            {
                if (File.Exists(archive) && !ask(ArchiveQuestion.Overwrite, archive))
                {
                    report(ArchiveReport.Error, 0, archive + " exists");
                    report(ArchiveReport.Completed, 100, archive);
                    return;
                }
                string nl = crlf ? "\r\n" : "\n";
                var text = new StringBuilder();
                for (int i = 0; i < files.Length; i++)
                {
                    string path = FileTree.Normalize(files[i]);
                    byte[] data = ReadEntry(path);
                    string[] parts = path.Split('/');
                    if (data == null || parts.Length < 5) { report(ArchiveReport.Error, 0, files[i]); continue; }
                    text.Append("%_N_" + parts[parts.Length - 1].Replace('.', '_') + nl + ";$PATH=/_N_" + parts[parts.Length - 2].Replace('.', '_') + nl);
                    text.Append(Encoding.ASCII.GetString(data).Replace("\r", "").Replace("\n", nl));
                    report(ArchiveReport.Progress, (i + 1) * 100 / files.Length, files[i]);
                }
                File.WriteAllText(archive, text.ToString());
                report(ArchiveReport.Completed, 100, archive);
            });
        }

        /// <summary>Loads an archive back into the NC after the question to read it is confirmed; the job starts at once, so
        /// the question is asked before the call returns, the loading goes on on a worker thread.</summary>
        public void Read(string archive, Action<ArchiveReport, int, string> report, Func<ArchiveQuestion, string, bool> ask)
        {
            m_bCancel = false;
            if (!File.Exists(archive)) { report(ArchiveReport.Error, 0, archive + " not found"); report(ArchiveReport.Completed, 100, archive); return; }
            if (!ask(ArchiveQuestion.ReadArchive, TypeNames[TypeOf(archive)])) { report(ArchiveReport.Canceled, 0, archive); return; }
            ThreadPool.QueueUserWorkItem(state =>
            {
                var entries = new List<KeyValuePair<string, byte[]>>();
                string[] lines = File.ReadAllLines(archive);
                if (TypeOf(archive) == 3)
                {
                    for (int i = 0; i < lines.Length; i++)
                        if (lines[i].StartsWith("%_N_") && i + 1 < lines.Length && lines[i + 1].StartsWith(";$PATH="))
                        {
                            int end = Array.FindIndex(lines, i + 2, l => l.StartsWith("%_N_"));
                            if (end < 0) end = lines.Length;
                            string body = string.Join("\n", lines, i + 2, end - i - 2) + "\n";
                            entries.Add(new KeyValuePair<string, byte[]>(FileTree.Normalize(lines[i + 1].Substring(7) + "/" + lines[i].Substring(1)), Encoding.ASCII.GetBytes(body)));
                        }
                }
                else
                    for (int i = 0; i + 1 < lines.Length; i++)
                        if (lines[i].StartsWith("%") && lines[i + 1].StartsWith("="))
                            entries.Add(new KeyValuePair<string, byte[]>(lines[i].Substring(1), Convert.FromBase64String(lines[i + 1].Substring(1))));
                for (int i = 0; i < entries.Count; i++)
                {
                    if (m_bCancel) { report(ArchiveReport.Canceled, 0, archive); return; }
                    if (WriteEntry(entries[i].Key, entries[i].Value) != NcError.None)
                        report(ArchiveReport.Error, 0, entries[i].Key);
                    report(ArchiveReport.Progress, (i + 1) * 100 / entries.Count, entries[i].Key);
                }
                report(ArchiveReport.Completed, 100, archive);
            });
        }

        private static byte[] ReadEntry(string entry)
        {
            byte[] data;
            if (entry.StartsWith(DriveAscii) || entry.StartsWith(DriveBinary))
                return NcDevice.Drives.ExportParameters(entry.Substring(entry.IndexOf(':') + 1), entry.StartsWith(DriveBinary));
            if (entry.StartsWith("PLC:"))
            {
                object value;
                return NcDevice.Variables.Read(entry.Substring(4), out value) == NcError.None ? Encoding.UTF8.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) : null;
            }
            if (entry.StartsWith("//"))
                return NcDevice.Files.Get(entry, out data) == NcError.None ? data : null;
            return File.Exists(entry) ? File.ReadAllBytes(entry) : null;
        }

        private static int WriteEntry(string entry, byte[] data)
        {
            if (entry.StartsWith(DriveAscii) || entry.StartsWith(DriveBinary))
                return NcDevice.Drives.ImportParameters(entry.Substring(entry.IndexOf(':') + 1), data, entry.StartsWith(DriveBinary));
            if (entry.StartsWith("PLC:"))
                return NcDevice.Variables.Write(entry.Substring(4), Encoding.UTF8.GetString(data));
            if (entry.StartsWith("//"))
                return NcDevice.Files.Put(entry, data);
            File.WriteAllBytes(entry, data);
            return NcError.None;
        }

        /// <summary>Prefixes of the archive entries of a drive object's parameters.</summary>
        public const string DriveAscii = "DRIVE_ASCII:", DriveBinary = "DRIVE_BINARY:";

        /// <summary>The parameters of each drive object as archive entries.</summary>
        public static string[] DriveEntries(bool binary)
        {
            return NcDevice.Drives.Objects.Select(o => (binary ? DriveBinary : DriveAscii) + o.Name).ToArray();
        }

        /// <summary>The NC files below a directory, and the PLC variables, as archive entries.</summary>
        public static string[] NcFiles(string dir)
        {
            var result = new List<string>();
            foreach (FileNode n in NcDevice.Files.List(dir) ?? new FileNode[0])
                if (n.IsDirectory) result.AddRange(NcFiles(n.Path)); else result.Add(n.Path);
            return result.ToArray();
        }
    }
}
