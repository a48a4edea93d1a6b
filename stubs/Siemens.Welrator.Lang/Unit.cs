// Sibling-logic stand-in (part 014): a software unit of a PLC as the unit editor's business logic: its name, author, comment and
// code elements (blocks with their access), and the fingerprints of its attributes, code elements and comment; and the PLC's unit manager.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// A software unit as its editor saves it as text: a first line with its name, then "author &lt;name&gt;", "comment &lt;text&gt;"
    /// and "element &lt;block name&gt; &lt;access&gt;" lines (e.g. "element FC 1 public").
    /// </summary>
    public sealed class StandInUnit : StandInFingerprintContainer, ISplSwUnit, IServiceProvider
    {

        public ICoreObject CoreObject { get; internal set; }
        public string Name { get { return CoreObject.GetName(); } set { CoreObject.SetName(value); } }
        public bool IsDefaultUnit { get; set; }
        public dynamic Id { get; set; }
        /// <summary>The unit manager of the PLC that holds the unit.</summary>
        public dynamic Manager { get; set; }
        public dynamic Author { get; set; }
        public string Comment { get; set; }
        /// <summary>Each code element: block name, access.</summary>
        public List<string[]> CodeElements { get; } = new List<string[]>();

        public string GetName(params object[] args) { return Name; }

        /// <summary>A unit's property container is its object's.</summary>
        public object GetService(Type serviceType)
        {
            return serviceType == typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainer) ? ((IServiceProvider)CoreObject).GetService(serviceType) : null;
        }
        public System.Collections.IEnumerable GetCodeElements() { return CodeElements; }

        /// <summary>The unit as the business logic of a new unit object below the PLC (or its program units folder); on a PLC device, an online unit.</summary>
        public static StandInUnit FromText(string text, ICoreObject plc, bool online = false)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            Siemens.Automation.DomainModel.BaseUnitData.FullName = typeof(Siemens.Automation.DomainModel.BaseUnitData).FullName;
            StandInCoreContext.DeclareType(Siemens.Welrator.Lang.Model.ProgUnit.UnitData.TypeId, typeof(Siemens.Welrator.Lang.Model.ProgUnit.UnitData), typeof(Siemens.Automation.DomainModel.BaseUnitData));
            StandInCoreContext.DeclareType(Siemens.Welrator.HwConfiguration.Online.Model.OnlineUnitData.TypeId, typeof(Siemens.Welrator.HwConfiguration.Online.Model.OnlineUnitData),
                typeof(Siemens.Automation.DomainModel.BaseUnitData), typeof(Siemens.Welrator.Lang.Types.DOLExternal.OnlineObjectData));
            var unit = new StandInUnit { CoreObject = GeneratedCodeHelper.CreateInstance(plc.Context,
                online ? Siemens.Welrator.HwConfiguration.Online.Model.OnlineUnitData.TypeId : Siemens.Welrator.Lang.Model.ProgUnit.UnitData.TypeId, plc) };
            unit.CoreObject.SetName(lines[0].Trim());
            ((StandInCoreObject)StandInProxy.TargetOf(unit.CoreObject)).SetBusinessLogic(1, unit);
            foreach (string line in lines.Skip(1).Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                int space = line.IndexOf(' ');
                string keyword = space < 0 ? line : line.Substring(0, space), rest = space < 0 ? "" : line.Substring(space + 1).Trim();
                if (keyword == "author")
                    unit.Author = rest;
                else if (keyword == "comment")
                    unit.Comment = rest;
                else if (keyword == "element")
                {
                    int last = rest.LastIndexOf(' ');
                    unit.CodeElements.Add(new[] { rest.Substring(0, last), rest.Substring(last + 1) });
                }
            }
            return unit;
        }


        /// <summary>General: name and author; UnitCodeElementProperties: the code elements with their access; Comments: the comment.</summary>
        public override dynamic ComputeFingerprints(params object[] args)
        {
            Put(FingerprintId.General, new[] { Name, (string)Author });
            Put(new FingerprintId("UnitCodeElementProperties"), CodeElements.OrderBy(e => e[0], StringComparer.OrdinalIgnoreCase).Select(e => e[0] + ":" + e[1]));
            Put(FingerprintId.Comments, new[] { Comment });
            return null;
        }

    }

    /// <summary>
    /// The unit manager of a PLC that supports software units (its business logic): units stand in the PLC's program units
    /// folder, each with its own program blocks folder; an object belongs to the nearest unit above it, else to the PLC's
    /// default unit (the PLC itself).
    /// </summary>
    public sealed class StandInUnitManager : ISplSwUnitManager, ISplSwUnitOnlineCache
    {
        private readonly ICoreObject m_Plc;
        private readonly ICoreObject m_UnitsFolder;
        private readonly StandInUnit m_DefaultUnit;

        private StandInUnitManager(ICoreObject plc)
        {
            m_Plc = plc;
            m_DefaultUnit = new StandInUnit { CoreObject = plc, IsDefaultUnit = true, Manager = this };
            m_UnitsFolder = GeneratedCodeHelper.CreateInstance(plc.Context, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
            m_UnitsFolder.GetCoreAttributes().Subtype = "ProgramUnitsFolder";
            m_UnitsFolder.SetName("Program units");
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).AddLink(Siemens.Automation.DomainModel.ControllerTargetData.Folders, m_UnitsFolder);
        }

        /// <summary>Lets the PLC support software units (with its program units folder).</summary>
        public static StandInUnitManager For(ICoreObject plc)
        {
            var manager = new StandInUnitManager(plc);
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).SetBusinessLogic(2, manager);
            return manager;
        }

        /// <summary>A unit made from its text in the program units folder (an online unit on a PLC device), with its program blocks folder.</summary>
        public StandInUnit AddUnit(string text, bool online = false)
        {
            StandInUnit unit = StandInUnit.FromText(text, m_UnitsFolder, online);
            unit.Manager = this;
            ICoreObject folder = GeneratedCodeHelper.CreateInstance(m_Plc.Context, Siemens.Automation.DomainModel.FolderData.TypeId, unit.CoreObject);
            folder.GetCoreAttributes().Subtype = "ProgramBlocksFolder";
            folder.SetName("Program blocks");
            ((StandInCoreObject)StandInProxy.TargetOf(unit.CoreObject)).AddLink(Siemens.Automation.DomainModel.ControllerTargetData.Folders, folder);
            return unit;
        }

        public dynamic GetContainingUnit(params object[] args)
        {
            return Siemens.Automation.DomainServices.ProgUnit.UnitUtilities.GetContainingProgramUnit((ICoreObject)args[0])?.GetLogicObject<ISplSwUnit>() ?? m_DefaultUnit;
        }

        public dynamic FindUnit(params object[] args)
        {
            return ((IEnumerable<ICoreObject>)m_UnitsFolder.GetChildren()).Select(child => child.GetLogicObject<ISplSwUnit>())
                .FirstOrDefault(unit => unit != null && string.Equals(unit.Name, (string)args[0], StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// On a PLC device: its units that have no counterpart in the project (as the online service pairs them), those the
        /// browsing filter (if any) lets through.
        /// </summary>
        public dynamic GetRequestedOnlineOnlys(params object[] args)
        {
            var filter = args.Length > 0 ? args[0] as Siemens.Automation.Basics.Browsing.IBrowsingFilter : null;
            var onlineService = m_Plc.GetCommonService<Siemens.Welrator.PlcLanguages.Online.ISplOnlineService>();
            return ((IEnumerable<ICoreObject>)m_UnitsFolder.GetChildren())
                .Where(unit => onlineService.FindOfflineObject(unit) == null && (filter == null || filter.MatchesFilter(unit))).Cast<Siemens.Automation.Basics.Browsing.IBrowsable>().ToList();
        }

        /// <summary>
        /// On a PLC device: the code elements of the kind (blocks or tag tables) below one of its units that have no counterpart in the
        /// project, those the browsing filter (if any) lets through.
        /// </summary>
        public dynamic GetOnlineOnlyUnitCodeElements(params object[] args)
        {
            var filter = args[2] as Siemens.Automation.Basics.Browsing.IBrowsingFilter;
            Type[] kinds = (SplUnitCodeElementType)args[1] == SplUnitCodeElementType.TagTables
                ? new[] { typeof(Siemens.Automation.DomainModel.EAMTZTagTableData), typeof(Siemens.Welrator.Lang.Model.Blocks.OnlineEAMTZTagTableData) }
                : new[] { typeof(Siemens.Welrator.HwConfiguration.Online.Model.OnlineCodeBlockData), typeof(Siemens.Welrator.HwConfiguration.Online.Model.OnlineDataBlockData) };
            var onlineService = m_Plc.GetCommonService<Siemens.Welrator.PlcLanguages.Online.ISplOnlineService>();
            Func<ICoreObject, IEnumerable<ICoreObject>> below = null;
            below = parent => ((IEnumerable<ICoreObject>)parent.GetChildren()).SelectMany(child => new[] { child }.Concat(below(child)));
            return below((ICoreObject)((ISplSwUnit)args[0]).CoreObject).Where(element => kinds.Any(kind => element.IsTypeOf(kind)) && onlineService.FindOfflineObject(element) == null
                && (filter == null || filter.MatchesFilter(element))).Cast<Siemens.Automation.Basics.Browsing.IBrowsable>().ToList();
        }

        /// <summary>Arguments: the new unit's name (then its kind and template, unused here).</summary>
        public dynamic CreateUnit(params object[] args)
        {
            return AddUnit((string)args[0]);
        }
    }
}
