// Stand-in (part 014): a code block as the block editors' object model hands it to the block comparers: header, time stamps,
// compile units (networks), its ident manager and an element factory giving the compare elements of a network (SCL lines,
// statement list lines, graphic elements); a user data type as its editor hands it to the comparer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>A code block of a PLC.</summary>
    public sealed class StandInCodeBlock : StandInFingerprintContainer, ICodeBlock, IIECPLObject, BlockCompare.IBlockBase,
        Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject
    {
        public dynamic Number { get; set; }
        public dynamic TimeStamps { get; set; } = new StandInBlockTimeStamps();
        public dynamic Header { get; set; } = new StandInBlockHeader();
        public dynamic FeedbackContext { get; set; }
        public dynamic Blocktype { get; set; }
        public dynamic FlushFlag { get; set; } = false;
        public dynamic IdentManager { get; set; } = new Siemens.Welrator.Lang.Blocks.StandInBlockIdentManager();
        public dynamic PLC { get; set; }
        public dynamic CoreObject { get; set; }
        public dynamic Language { get; set; }
        public dynamic ControllerTarget { get; set; }
        public dynamic LoadableBinary { get; set; }
        public dynamic BlockInterface { get; set; }
        public dynamic CompileUnits { get; set; } = new List<StandInNetwork>();
        private dynamic m_WorkingContext;
        /// <summary>The working context the block lives in (its ident manager's as well).</summary>
        public dynamic WorkingContext
        {
            get { return m_WorkingContext; }
            set { m_WorkingContext = value; if (IdentManager != null) IdentManager.WorkingContext = value; }
        }
        public dynamic CurrentChangeState { get; set; } = ChangeState.NotChanged;
        public dynamic Subtype { get; set; }
        public dynamic Name { get; set; }
        public dynamic Kind { get; set; } = Siemens.Welrator.Lang.BlockLogic.BlockKind.Block;
        public bool Online { get; set; }
        /// <summary>The object the PLC device holds for an online block.</summary>
        public Siemens.Automation.OMSPlus.Managed.Object DeviceObject { get; set; }
        public bool ClassicTargetContext { get; set; }

        /// <summary>
        /// A code block of a PLC as its editor saves it as text: a first line "&lt;block class&gt; &lt;number&gt; &lt;language&gt; &lt;code modified&gt;",
        /// then "NETWORK [title]" lines, each followed by the network's code lines.
        /// </summary>
        public static StandInCodeBlock FromText(string text, ICoreObject plc)
        {
            return FromText(text, plc, CodeBlockData.TypeId);
        }

        /// <summary>The block as the business logic of a new core object of the given model type below the PLC.</summary>
        public static StandInCodeBlock FromText(string text, ICoreObject plc, TypeId blockType)
        {
            StandInAttributeSets.Register(typeof(IGeneralBlockSourceData), coreObject => coreObject.GetLogicObject<StandInCodeBlock>() is StandInCodeBlock source
                ? (IAttributeSet)StandInProxy.Create<IGeneralBlockSourceData>(new StandInBlockSource(source), typeof(IAttributeSet)) : null);
            string[] lines = text.Replace("\r", "").Split('\n');
            string[] head = lines[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var language = (ProgrammingLanguage)Enum.Parse(typeof(ProgrammingLanguage), head[2]);
            DateTime modified = DateTime.Parse(head[3], CultureInfo.InvariantCulture);
            var block = new StandInCodeBlock
            {
                Blocktype = (BlockClass)Enum.Parse(typeof(BlockClass), head[0]),
                Number = int.Parse(head[1]),
                Language = language,
                ControllerTarget = plc,
                PLC = IecplUtilities.GetTargetInfo(plc),
                CoreObject = GeneratedCodeHelper.CreateInstance(plc.Context, blockType, plc),
                TimeStamps = new StandInBlockTimeStamps { CodeModified = modified, LoadRelevantModified = modified },
            };
            block.Name = block.Blocktype + " " + block.Number;
            ((ICoreObject)block.CoreObject).SetName(block.Name);
            ((StandInCoreObject)StandInProxy.TargetOf((ICoreObject)block.CoreObject)).SetBusinessLogic(1, block);
            var networks = (List<StandInNetwork>)block.CompileUnits;
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                if (line.StartsWith("NETWORK", StringComparison.Ordinal))
                    networks.Add(new StandInNetwork { ProgrammingLanguage = language, Title = line.Substring(7).Trim() });
                else
                    networks.Last().Lines.Add(line);
            }
            return block;
        }



        /// <summary>
        /// Code: the language and code lines of all networks; General: the header attributes (type, number, name, title,
        /// comment, author, family, version); RuntimeEx: what runs on the PLC (type, number, language and code lines, not titles);
        /// Interface: the declared members.
        /// </summary>
        public override dynamic ComputeFingerprints(params object[] args)
        {
            var networks = (List<StandInNetwork>)CompileUnits;
            string code = string.Join("\n", networks.Select(n => n.ProgrammingLanguage + ":" + string.Join("\n", n.Lines)));
            string header = string.Join("|", Blocktype, Number, Name, Header.Title, Header.Comment, Header.Author, Header.Family, Header.Version);
            Put(FingerprintId.Code, code);
            Put(FingerprintId.General, header);
            Put(new FingerprintId("RuntimeEx"), Blocktype + "|" + Number + "|" + Language + "\n" + code);
            var declarations = BlockInterface as Siemens.Welrator.Lang.PLInternal.BlockInterface.StandInBlockDeclarations;
            Put(FingerprintId.Interface, declarations == null ? "" : string.Join("\n", declarations.Members.Select(member => member.Text)));
            return null;
        }


        public dynamic DlcLocater(params object[] args) { return WorkingContext == null ? null : new Siemens.Welrator.Lang.Toolbox.DlcLocater(WorkingContext); }
        public bool IsOnlineBlock(params object[] args) { return Online; }
        public bool IsClassicTargetContext(params object[] args) { return ClassicTargetContext; }
        public dynamic GetLanguageService(params object[] args) { return null; }
        /// <summary>The block itself as a service, its properties (those of its core object), and an online block's device object as its data mapper.</summary>
        public T GetService<T>(params object[] args)
        {
            if (typeof(T) == typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainer))
                return (T)((IServiceProvider)CoreObject).GetService(typeof(T));
            Siemens.Automation.OMSPlus.Managed.Object deviceObject = DeviceObject;
            if (typeof(T) == typeof(Siemens.Welrator.PlcLanguages.Online.RidService.IAsDataMapper) && deviceObject != null)
                return (T)Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.SPLOMSPlus.SPLOMSPlusObject.Create(ref deviceObject, false);
            return this is T ? (T)(object)this : default(T);
        }
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainerExtender))
                return new StandInBlockProperties(this);
            return serviceType.IsInstanceOfType(this) ? this : null;
        }
        ICoreObject Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject.CoreObject { get { return CoreObject; } set { CoreObject = value; } }
    }

    /// <summary>A user data type: header, number, name and time stamps of its type object, members in its declarations.</summary>
    public sealed class StandInUserDataType : IUserDataType
    {
        public StandInUserDataType(StandInCodeBlock type)
        {
            Header = type.Header;
            Number = type.Number;
            TimeStamps = type.TimeStamps;
            Name = type.Name;
            CoreObject = type.CoreObject;
        }

        public dynamic Header { get; set; }
        public dynamic Number { get; set; }
        public dynamic TimeStamps { get; set; }
        public dynamic Name { get; set; }
        public dynamic FeedbackContext { get; set; }
        public dynamic CoreObject { get; set; }
    }

    /// <summary>The block source attributes of a block's core object: its type, language and number.</summary>
    public sealed class StandInBlockSource
    {
        private readonly StandInCodeBlock m_Block;
        public StandInBlockSource(StandInCodeBlock block) { m_Block = block; }
        public dynamic BlockType { get { return m_Block.Blocktype; } set { m_Block.Blocktype = value; } }
        public dynamic BlockLanguage { get { return m_Block.Language; } set { m_Block.Language = value; } }
        public dynamic Number { get { return m_Block.Number; } set { m_Block.Number = value; } }
    }

    /// <summary>The properties a block adds to its core object's property container (general data and time stamps).</summary>
    public sealed class StandInBlockProperties : Siemens.Automation.Basics.DataBinding.IPropertyContainerExtender
    {
        private readonly Dictionary<string, Func<object>> m_Values;

        public StandInBlockProperties(StandInCodeBlock block)
        {
            m_Values = new Dictionary<string, Func<object>>
            {
                { "Name", () => block.Name }, { "Number", () => block.Number }, { "ProgrammingLanguage", () => block.Language }, { "Author", () => block.Header.Author },
                { "Family", () => block.Header.Family }, { "Version", () => block.Header.Version }, { "Comment", () => block.Header.Comment },
                { "CodeModifiedDate", () => block.TimeStamps.CodeModified }, { "InterfaceModifiedDate", () => block.TimeStamps.InterfaceModified },
            };
        }

        public event EventHandler ObjectChanged { add { } remove { } }

        public IList<string> Properties { get { return m_Values.Keys.ToList(); } }

        public Siemens.Automation.Basics.DataBinding.IPropertyAdapter this[string name]
        {
            get
            {
                Func<object> value;
                return m_Values.TryGetValue(name, out value) ? StandInPropertyAdapter.Create(name, value, null, typeof(object)) : null;
            }
        }
    }

    public sealed class StandInBlockHeader
    {
        public string Title { get; set; }
        public string Comment { get; set; }
        public string Author { get; set; }
        public string Family { get; set; }
        public string Version { get; set; }
        public string HeaderName { get; set; }
    }

    public sealed class StandInBlockTimeStamps
    {
        public DateTime CodeModified { get; set; }
        public DateTime LoadRelevantModified { get; set; }
        public DateTime InterfaceModified { get; set; }
        public DateTime Modified { get; set; }
    }

    /// <summary>One network (compile unit) and its code lines.</summary>
    public sealed class StandInNetwork : IElementCommentDictionary
    {
        public ProgrammingLanguage ProgrammingLanguage { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public List<string> Lines { get; } = new List<string>();
    }

    /// <summary>One SCL line as the SCL editor exports it for a compare.</summary>
    public sealed class StandInSclLine : ISCLCompareElement
    {
        public dynamic Text { get; set; }
        public dynamic ID { get; set; }
    }

    /// <summary>
    /// The element factory of a block: the compare elements of one of its networks as its editor gives them (SCL lines,
    /// statement list lines, graphic elements), operands registered with the block's ident manager.
    /// </summary>
    public sealed class StandInElementFactory : IElementFactory
    {
        public StandInElementFactory(StandInCodeBlock block) { Block = block; }

        public dynamic Block { get; set; }

        public dynamic GetElements(params object[] args)
        {
            var network = (StandInNetwork)args[0];
            int index = ((List<StandInNetwork>)Block.CompileUnits).IndexOf(network) + 1;
            var identManager = (Siemens.Welrator.Lang.Blocks.StandInBlockIdentManager)Block.IdentManager;
            switch (network.ProgrammingLanguage)
            {
                case ProgrammingLanguage.STL:
                case ProgrammingLanguage.FC_STL:
                    return network.Lines.Select((line, i) => StatementTextEditor.StandInStxLine.Read(line, index + "." + (i + 1), identManager)).ToList();
                case ProgrammingLanguage.LAD:
                case ProgrammingLanguage.FC_LAD:
                case ProgrammingLanguage.LAD_Safety:
                case ProgrammingLanguage.Descriptive:
                case ProgrammingLanguage.FC_Descriptive:
                case ProgrammingLanguage.Descriptive_Safety:
                    return network.Lines.Select((line, i) => FLGraphicEditor.StandInFlgElement.Read(line, index + "." + (i + 1), identManager)).ToList();
                default:
                    return network.Lines.Select((line, i) => new StandInSclLine { Text = line, ID = index + "." + (i + 1) }).ToList();
            }
        }
    }
}
