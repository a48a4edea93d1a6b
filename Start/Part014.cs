using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Siemens.Welrator.Lang.BlockLogic;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
using Siemens.Welrator.PlcLanguages.Online.RidService;

namespace Start
{
    /// <summary>014: block compare and online status. The start does the host's side: it hands 014 the feature set of a
    /// controller (its engineering language level and whether its hardware OBs use standard runtime ids).</summary>
    public static class Part014
    {
        /// <summary>The language feature set the host reads from a controller's target info.</summary>
        public sealed class ControllerFeatureSet : IInternalFeatureSet
        {
            private readonly Version m_LanguageLevel;
            private readonly bool m_HardwareOBsUseStandardRid;

            public ControllerFeatureSet(Version languageLevel, bool hardwareOBsUseStandardRid)
            {
                m_LanguageLevel = languageLevel;
                m_HardwareOBsUseStandardRid = hardwareOBsUseStandardRid;
            }

            public Version GetESLanguageLevel(params object[] args) { return m_LanguageLevel; }
            public bool HardwareOBsUseStandardRid(params object[] args) { return m_HardwareOBsUseStandardRid; }
            public dynamic GetSupportedCompileUnitLanguages(params object[] args) { return new string[0]; }
        }

        /// <summary>The runtime-id service 014 picks for a controller of this language level.</summary>
        public static IRidService RidService(string languageLevel, bool hardwareOBsUseStandardRid)
        {
            var provider = new FeatureSetProvider(new ControllerFeatureSet(Version.Parse(languageLevel), hardwareOBsUseStandardRid));
            return new RidServiceFactory().GetRidService(provider);
        }

        /// <summary>One embedded detailed view description (e.g. "Block"), as 014's parser reads it, and the criteria
        /// groups the detailed view provider offers over all six descriptions.</summary>
        public static List<string> DetailedView(string name)
        {
            string resource = "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions." + name
                + (name.EndsWith(".xml") ? "" : "DetailedView.xml");
            var document = new XmlDocument();
            using (var stream = typeof(IDetailedViewConfigurationProvider).Assembly.GetManifestResourceStream(resource))
            {
                if (stream == null)
                    throw new ArgumentException("no detailed view description " + resource);
                document.Load(stream);
            }
            var lines = new List<string>();
            AddNode(DetailedViewXmlParser.Parse(new[] { document }).Single(), "", lines);
            IDetailedViewConfigurationProvider provider = new DetailedViewConfigurationProviderDlc();
            lines.Add("criteria: " + string.Join(", ", provider.AllAvailableFilters.Values.SelectMany(g => g.EqualityCriteria.Keys).Distinct()));
            return lines;
        }

        private static void AddNode(Node<IDetailedViewElement> node, string indent, List<string> lines)
        {
            var types = string.Join(";", node.Value.Filter.Types);
            if (node.Value is PropertyElement property)
                lines.Add(indent + "property " + property.Id + " -> " + property.PropertyId + (property.IsFingerprint ? " fingerprint" : "")
                    + (property.IsCompareRelevant ? "" : " not compare relevant"));
            else
                lines.Add(indent + "container " + node.Value.Id + " criterion " + ((ContainerElement)node.Value).Criterion
                    + (indent.Length == 0 && types.Length > 0 ? " types " + types : ""));
            foreach (var child in node.Children)
                AddNode(child, indent + "  ", lines);
        }

        static void Register()
        {
            Program.Add("p014-detailedview", "<Block|TagTable|Plc|OOPClass|Unit|Document>",
                "014: one embedded detailed compare view description as the parser reads it, and the criteria the view provider offers", a =>
            {
                foreach (var line in DetailedView(a[0]))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-rid", "<language level, e.g. 15.0> <hw OBs use standard RID: true|false> <rid hex>...",
                "014: runtime-id service chosen for a controller (V1/V2/V3), and for each RID its block class, number and configured type RID", a =>
            {
                IRidService service = RidService(a[0], bool.Parse(a[1]));
                Console.WriteLine("service " + service.GetType().Name);
                for (int i = 2; i < a.Length; i++)
                {
                    var rid = new OnlineRid(uint.Parse(a[i].Replace("0x", ""), NumberStyles.HexNumber));
                    Console.WriteLine("rid 0x{0:X8}: class {1}, number {2}, configured type 0x{3:X8}", (uint)rid,
                        service.GetBlockTypeFromRid(rid), service.GetBlockNumberFromRid(rid), (uint)service.GetConfiguredTypeRid(rid));
                }
                return 0;
            });
        }
    }
}
