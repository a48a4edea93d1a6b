// Stand-in: the manager framework's function cache, read from the in-memory datapoint store: a function is the XML
// value of the datapoint "_Func_<name>.Xml"; type and semantic functions are told apart by the XML's kind; its master
// XML per replica level is "_Func_<name>.XmlMaster.<level>".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    public partial class Cache
    {
        public static readonly Dictionary<uint, Dict1FunctionId> s_DictFunctionIdType = new Dictionary<uint, Dict1FunctionId>();
        public static readonly Dictionary<uint, Dict1GenConfig> s_DictGenConfig = new Dictionary<uint, Dict1GenConfig>();
        static int s_Reads;

        static IEnumerable<Function> all(uint systemNumber)
        {
            foreach (string name in global::DpStore.Names("_Func_*.Xml"))
            {
                string xml = global::DpStore.Get(name) as string;
                if (string.IsNullOrEmpty(xml)) continue;
                Function f;
                try { f = new Function(new DpIdentifier(systemNumber, name), xml, Function.PeekXmlMaster(xml), Function.eOrigin.Cache); f.m_ReplicaAvailable = InternalGetXmlMaster(name.Substring(0, name.Length - 4)).Select(m => m != null).ToArray(); }
                catch (Exception e) when (e is System.Xml.XmlException || e is ArgumentException) { TrcWrp.War("function {0} not readable: {1}", name, e.Message); continue; }
                yield return f;
            }
        }

        /// <summary>
        /// The master XML of a function datapoint at each replica level ("_Func_X.XmlMaster.&lt;level&gt;"); null where the
        /// level has none.
        /// </summary>
        public static string[] InternalGetXmlMaster(string nameFunctionDp)
        {
            var levels = global::DpStore.Names(nameFunctionDp + ".XmlMaster.*").ToDictionary(n => int.Parse(n.Substring(n.LastIndexOf('.') + 1)), n => global::DpStore.Get(n) as string);
            return Enumerable.Range(0, levels.Count == 0 ? 0 : levels.Keys.Max() + 1).Select(l => levels.TryGetValue(l, out string x) && !string.IsNullOrEmpty(x) ? x : null).ToArray();
        }

        public static FunctionId[] InternalGetFunctionIds(uint systemNumber, bool types, bool semantics)
        {
            s_Reads++;
            return all(systemNumber).Where(f => (types && f.IsType) || (semantics && f.IsSemantic)).Select(f => f.FunctionId).ToArray();
        }
        public static FunctionId[] InternalGetFunctionIds(int systemNumber, bool types, bool semantics) { return InternalGetFunctionIds((uint)systemNumber, types, semantics); }

        public static Function InternalGetFunction(FunctionId id, bool throwIfMissing = false)
        {
            s_Reads++;
            Function f = id == null ? null : all(id.SystemNumber).FirstOrDefault(x => x.Name == id.Name && x.FunctionId.Kind == id.Kind);
            if (f == null && throwIfMissing) throw new KeyNotFoundException("function " + id);
            return f;
        }

        public static ReducedFunction InternalGetReducedFunction(FunctionId id)
        {
            Function f = InternalGetFunction(id, false);
            return f == null ? null : new ReducedFunction(f);
        }
        public static ReducedFunction GetReducedFunction(FunctionId id) { return InternalGetReducedFunction(id); }

        public static void traceProcessInBuilder(StringBuilder sb) { sb.AppendFormat(", cache reads={0}", s_Reads); }
    }
}

namespace Siemens.Pvss.Mgr.Intern
{
    /// <summary>Text groups and command definitions of the store: "_TxGroup_&lt;Name&gt;.&lt;key&gt; = text", "_CmdDef_&lt;Name&gt;.Xml = ...".</summary>
    public partial class Cache
    {
        public static TxGroupId[] GetTxGroupIds(uint systemNumber)
        {
            return global::DpStore.Names("_TxGroup_*").Select(n => n.Substring(0, n.IndexOf('.'))).Distinct().Select(n => new TxGroupId(n)).ToArray();
        }

        public static TxGroupRaw GetTxGroupRaw(TxGroupId id, int indexLangText)
        {
            var raw = new TxGroupRaw();
            raw.Items = global::DpStore.Names(id.m_NameDpId + ".*").Select(n => new TxGroupRaw.Item
            {
                Key_Value = uint.TryParse(n.Substring(n.LastIndexOf('.') + 1), out uint k) ? k : 0u,
                Text = new LangText(Siemens.Pvss.Mgr.Mngr.LanguageDef.s_NumberOfLanguages, Convert.ToString(global::DpStore.Get(n))),
            }).ToArray();
            return raw;
        }

        /// <summary>The general config of a datapoint (its ":_general" attributes in the store), or null when it has none.</summary>
        public static GenConfig InternalGetGenConfig(DpIdentifier dpId)
        {
            var attributes = global::DpStore.Names(dpId.NameDpIdAndAbove + ":_general*").Select(n => new KeyValuePair<string, object>(n, global::DpStore.Get(n))).ToArray();
            return attributes.Length == 0 ? null : new GenConfig(dpId, attributes);
        }

        /// <summary>The global datapoints of a system (the store's "global Dp" lines) that exist.</summary>
        public static DpIdentifier[] InternalGetGlobalDps(uint systemNumber)
        {
            return global::DpStore.s_Globals.Where(global::DpStore.Exists).Select(n => new DpIdentifier(systemNumber, n)).ToArray();
        }

        public static string[] GetCmdDefIds(uint systemNumber)
        {
            return global::DpStore.Names("_CmdDef_*.Xml").Select(n => n.Substring(8, n.Length - 12)).ToArray();
        }
    }
}
