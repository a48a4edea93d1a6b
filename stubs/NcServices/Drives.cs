// Stands for the NC device's drive system: drive objects with parameters, their topology, saving, factory settings, device
// configuration and the parameters as archive data (ASCII or binary).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly DriveSystem Drives = new DriveSystem();
    }

    /// <summary>One drive object: control unit, line module, motor module (drive), communication module or I/O.</summary>
    public class DriveObject
    {
        /// <summary>2 control unit, 3 communication, 4 drive, 5 line module, 7 I/O component.</summary>
        public int Type, Handle, BusAddress, SlaveAddress, DoId, DoTypeId, AxisNumber;
        public string Name, AxisName, OrderNo, Serial;
        public Dictionary<int, double> Parameters = new Dictionary<int, double>();
        public Dictionary<int, double> Saved = new Dictionary<int, double>();
        /// <summary>Port number to the handle of the object connected there.</summary>
        public Dictionary<int, int> Ports = new Dictionary<int, int>();
    }

    /// <summary>The drive objects of the NC's drive line.</summary>
    public class DriveSystem
    {
        public readonly Dictionary<int, string> TypeNames = new Dictionary<int, string> { { 1, "Control Unit" }, { 11, "Servo" }, { 10, "Active Line Module" }, { 40, "Terminal Board" } };
        public readonly List<DriveObject> Objects = new List<DriveObject>();
        public bool Accessible = true;
        /// <summary>0 idle, otherwise the step of the running device configuration.</summary>
        public int ConfigStatus;
        public readonly List<string> Log = new List<string>();

        public DriveSystem()
        {
            Add(2, 1, "CU_001", null, 0, 1);
            Add(5, 2, "ALM_002", null, 0, 10);
            Add(4, 3, "SERVO_003", "X1", 1, 11);
            Add(4, 4, "SERVO_004", "Y1", 2, 11);
            Add(7, 5, "TB_005", null, 0, 40);
            Objects[0].Ports[1] = 2; Objects[1].Ports[1] = 3; Objects[2].Ports[1] = 4; Objects[0].Ports[2] = 5;
        }

        private void Add(int type, int handle, string name, string axis, int axisNo, int typeId)
        {
            var d = new DriveObject { Type = type, Handle = handle, BusAddress = 3, SlaveAddress = handle, DoId = handle, DoTypeId = typeId, Name = name, AxisName = axis, AxisNumber = axisNo, OrderNo = "DRV-" + typeId.ToString("D4"), Serial = "SN" + (1000 + handle) };
            d.Parameters[10] = 0; d.Parameters[1000] = 0; d.Parameters[1070 + handle] = 100 * handle;
            d.Saved = new Dictionary<int, double>(d.Parameters);
            Objects.Add(d);
        }

        public DriveObject Find(int handle) { return Objects.FirstOrDefault(o => o.Handle == handle); }

        /// <summary>Copies the parameters of all objects into their non-volatile memory, reporting each step.</summary>
        public void SaveAll(Action<int> progress)
        {
            for (int i = 0; i < Objects.Count; i++)
            {
                Objects[i].Saved = new Dictionary<int, double>(Objects[i].Parameters);
                if (progress != null) progress((i + 1) * 100 / Objects.Count);
            }
            lock (Log) Log.Add("SAVE ALL");
        }

        /// <summary>Resets the parameters of one object (or all with handle 0) to the factory values.</summary>
        public int FactorySettings(int handle)
        {
            var targets = handle == 0 ? Objects : Objects.Where(o => o.Handle == handle).ToList();
            if (targets.Count == 0) return NcError.NotFound;
            foreach (var o in targets) foreach (int p in o.Parameters.Keys.ToList()) o.Parameters[p] = 0;
            lock (Log) Log.Add("FACTORY SETTINGS " + handle);
            return NcError.None;
        }

        public void Reset(bool controlUnits, bool drives)
        {
            foreach (var o in Objects.Where(o => o.Type == 2 ? controlUnits : drives))
                o.Parameters = new Dictionary<int, double>(o.Saved);
            lock (Log) Log.Add("RESET cu=" + controlUnits + " drives=" + drives);
        }

        /// <summary>Runs the device configuration through its steps on a worker thread.</summary>
        public int StartDeviceConfig()
        {
            if (ConfigStatus != 0) return NcError.Busy;
            ConfigStatus = 1;
            ThreadPool.QueueUserWorkItem(s =>
            {
                foreach (int step in new[] { 15, 7 })
                {
                    Thread.Sleep(50);
                    if (ConfigStatus == 0) return;
                    ConfigStatus = step;
                }
                Thread.Sleep(50);
                ConfigStatus = 0;
            });
            return NcError.None;
        }

        /// <summary>Writes the parameters of one object (or all with handle 0) as lines "object:p<number>=<value>".</summary>
        public int WriteParameterFile(string path, int handle)
        {
            var targets = handle == 0 ? Objects : Objects.Where(o => o.Handle == handle).ToList();
            if (targets.Count == 0) return NcError.NotFound;
            File.WriteAllLines(path, ParameterLines(targets));
            return NcError.None;
        }

        private static string[] ParameterLines(IEnumerable<DriveObject> targets)
        {
            return targets.SelectMany(o => o.Parameters.OrderBy(p => p.Key).Select(p => o.Name + ":p" + p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture))).ToArray();
        }

        /// <summary>Loads a parameter file; with a handle only the lines of that object count.</summary>
        public int ReadParameterFile(string path, int handle)
        {
            if (!File.Exists(path)) return NcError.NotFound;
            return ReadParameterLines(File.ReadAllLines(path), handle);
        }

        /// <summary>The parameters of one object as archive data: its parameter file lines, or in binary the count
        /// and then each parameter's number and value.</summary>
        public byte[] ExportParameters(string name, bool binary)
        {
            DriveObject o = Objects.FirstOrDefault(d => d.Name == name);
            if (o == null) return null;
            if (!binary)
                return Encoding.ASCII.GetBytes(string.Join("\n", ParameterLines(new[] { o })) + "\n");
            var data = new MemoryStream();
            using (var w = new BinaryWriter(data))
            {
                w.Write(o.Parameters.Count);
                foreach (var p in o.Parameters.OrderBy(p => p.Key)) { w.Write(p.Key); w.Write(p.Value); }
            }
            return data.ToArray();
        }

        /// <summary>Loads the archive data of one object as ExportParameters writes it.</summary>
        public int ImportParameters(string name, byte[] data, bool binary)
        {
            DriveObject o = Objects.FirstOrDefault(d => d.Name == name);
            if (o == null) return NcError.NotFound;
            if (!binary)
                return ReadParameterLines(Encoding.ASCII.GetString(data).Split('\n'), o.Handle);
            var values = new Dictionary<int, double>();
            try
            {
                using (var r = new BinaryReader(new MemoryStream(data)))
                    for (int n = r.ReadInt32(); n > 0; n--) values[r.ReadInt32()] = r.ReadDouble();
            }
            catch (EndOfStreamException) { return NcError.WrongType; }
            foreach (var p in values) o.Parameters[p.Key] = p.Value;
            return NcError.None;
        }

        private int ReadParameterLines(IEnumerable<string> lines, int handle)
        {
            foreach (string line in lines)
            {
                int colon = line.IndexOf(":p"), eq = line.IndexOf('=');
                if (colon < 0 || eq < colon) continue;
                DriveObject o = Objects.FirstOrDefault(d => d.Name == line.Substring(0, colon));
                if (o == null || handle != 0 && o.Handle != handle) continue;
                int number; double value;
                if (!int.TryParse(line.Substring(colon + 2, eq - colon - 2), out number) || !double.TryParse(line.Substring(eq + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return NcError.WrongType;
                o.Parameters[number] = value;
            }
            return NcError.None;
        }
    }
}
