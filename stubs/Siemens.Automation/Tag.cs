// Stand-in (part 014): a PLC tag or constant of a tag table as the tag table editor's business logic keeps it: name, data type,
// address (tags) or value (constants), comment in the project's editing language, and the address as its attribute set.
using System.Globalization;
using System.Text.RegularExpressions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.DomainServices
{
    public sealed class StandInTag : IBLTag
    {
        private static readonly Regex s_Address = new Regex(@"^%(?<area>[A-Z]+)(?<size>[XBWD]?)(?<byte>\d+)(\.(?<bit>\d+))?$", RegexOptions.IgnoreCase);

        public dynamic IsSystemDefined { get; set; } = false;
        public dynamic Name { get; set; }
        public dynamic DataTypeName { get; set; }
        public dynamic DataType { get; set; }
        public dynamic Target { get; set; }
        public dynamic TagTable { get; set; }
        public dynamic Value { get; set; }
        public dynamic LogicalAddress { get; set; }
        public dynamic HmiStructureTypeRelevant { get; set; } = true;
        public dynamic HmiVisible { get; set; } = true;
        public dynamic HmiReadOnly { get; set; } = false;
        public dynamic CommentObject { get; set; }
        public dynamic DefaultValue { get; set; }
        public ICoreObject CoreObject { get; private set; }

        public dynamic GetCoreObject(params object[] args) { return CoreObject; }

        /// <summary>A new tag (with an address) or constant (with a value) object in the tag table, its comment in the project's first language.</summary>
        public static StandInTag Add(ICoreObject table, string name, string dataType, string addressOrValue, string comment)
        {
            StandInAttributeSets.Register(typeof(ITagAddress), coreObject =>
            {
                string address = coreObject.GetLogicObject<StandInTag>()?.LogicalAddress;
                return address == null ? null : (IAttributeSet)StandInProxy.Create<ITagAddress>(new StandInTagAddress(address), typeof(IAttributeSet));
            });
            bool constant = !addressOrValue.StartsWith("%");
            ICoreObject coreObject = GeneratedCodeHelper.CreateInstance(table.Context, constant ? WelratorConstantTagData.TypeId : EAMTZTagData.TypeId, table);
            coreObject.SetName(name);
            CultureInfo language = table.Context.GetCultureManager().GetUsedCultures()[0];
            var tag = new StandInTag
            {
                Name = name, DataTypeName = dataType, CoreObject = coreObject, TagTable = table,
                Value = constant ? addressOrValue : null, LogicalAddress = constant ? null : addressOrValue,
                CommentObject = new StandInTagComment(language, comment),
            };
            ((StandInCoreObject)StandInProxy.TargetOf(coreObject)).SetBusinessLogic(1, tag);
            return tag;
        }

        /// <summary>The parts of an address: area, size, byte and bit.</summary>
        private sealed class StandInTagAddress
        {
            public StandInTagAddress(string address)
            {
                Match match = s_Address.Match(address);
                AddressMode = match.Groups["area"].Value.ToUpperInvariant();
                Part1 = match.Groups["size"].Value.ToUpperInvariant();
                Part2 = match.Groups["byte"].Value;
                Part3 = match.Groups["bit"].Value;
            }

            public dynamic AddressMode { get; set; }
            public dynamic Part1 { get; set; }
            public dynamic Part2 { get; set; }
            public dynamic Part3 { get; set; }
            public dynamic Part4 { get; set; }
            public dynamic Part5 { get; set; }
            public dynamic Part6 { get; set; }
            public dynamic Part7 { get; set; }
            public dynamic Part8 { get; set; }
            public dynamic Part9 { get; set; }
            public dynamic Part10 { get; set; }
        }
    }

    /// <summary>A comment by language: written in one, empty in the others.</summary>
    public sealed class StandInTagComment
    {
        private readonly CultureInfo m_Language;
        private readonly string m_Text;

        public StandInTagComment(CultureInfo language, string text) { m_Language = language; m_Text = text ?? ""; }

        public string this[CultureInfo language] { get { return language.Equals(m_Language) ? m_Text : ""; } }
    }
}
