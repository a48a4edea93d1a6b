// Stand-in for the sibling block logic and host domain services around a PLC's program: the system folders of a PLC and the block numbers its program uses.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Model.Blocks;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>The system folders of a PLC (such as "SystemDataTypeFolder" for blocks from the system library): a folder of that name below the PLC, made on first use.</summary>
    public sealed class StandInIecplSystemfolderService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, Siemens.Automation.DomainServices.EmptyValueCheckService.IECPLSystemfolderService
    {
        public ICoreObject GetSystemfolder(ICoreObject controllerTarget, string name)
        {
            ICoreObject folder = ((IEnumerable<ICoreObject>)controllerTarget.GetChildren()).FirstOrDefault(c => c.GetName() == name);
            if (folder != null) return folder;
            folder = GeneratedCodeHelper.CreateInstance(controllerTarget.Context, Siemens.Automation.DomainModel.FolderData.TypeId, controllerTarget);
            folder.SetName(name);
            return folder;
        }
    }

    /// <summary>The host's block service: the blocks of a PLC's program by block class and number, and the numbers still free.</summary>
    public sealed class StandInBlockService
    {
        public ICoreObject[] FindBlockByAddress(ICoreObject blockParent, object dosType, int number)
        {
            return Blocks(blockParent).Where(b => Equals(b.Value.BlockType, dosType) && b.Value.Number == number).Select(b => b.Key).ToArray();
        }

        /// <summary>The first number from the given one on that no block of the class has (-1 past the last number).</summary>
        public int GetNextFreeBlockNumber(ICoreObject blockParent, object dosType, int number)
        {
            var used = new HashSet<int>(Blocks(blockParent).Where(b => Equals(b.Value.BlockType, dosType)).Select(b => b.Value.Number));
            while (used.Contains(number) && number < ushort.MaxValue) number++;
            return used.Contains(number) ? -1 : number;
        }

        /// <summary>The blocks of the PLC the object belongs to, with their block source data.</summary>
        private static IEnumerable<KeyValuePair<ICoreObject, IGeneralBlockSourceData>> Blocks(ICoreObject blockParent)
        {
            ICoreObject plc = blockParent.GetTarget();
            var store = (StandInCoreContext)StandInProxy.TargetOf(plc.Context);
            return store.GetObjectsOfType(CodeBlockData.FullName).Cast<ICoreObject>().Where(b => Equals(b.GetTarget(), plc))
                        .Select(b => new KeyValuePair<ICoreObject, IGeneralBlockSourceData>(b, b.TryGetAttributeSet<IGeneralBlockSourceData>())).Where(b => b.Value != null);
        }
    }
}

namespace Siemens.Welrator.Lang.Model.Blocks
{
    public partial interface IGeneralBlockSourceData
    {
        /// <summary>Whether the block's number is given automatically.</summary>
        bool AutoNumber { get; set; }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// The IEC PL object (block logic) of a block: its core object, no time stamps, and the block source data's number
    /// properties under the block logic's property names.
    /// </summary>
    public sealed class StandInIecplBlock : System.IServiceProvider
    {
        private const string Prefix = "PlcLanguages.BlockLogic.Block.IGeneralBlockSourceData.";

        private StandInIecplBlock(ICoreObject coreObject) { CoreObject = coreObject; }

        /// <summary>The block logic the PLC languages make for a block.</summary>
        public static object Create(ICoreObject block)
        {
            return StandInProxy.Create<IIECPLObject>(new StandInIecplBlock(block), typeof(System.IServiceProvider));
        }

        public ICoreObject CoreObject { get; private set; }
        public object TimeStamps { get { return null; } }

        public IList<string> Properties { get { return new[] { Prefix + "Number", Prefix + "AutoNumber" }; } }

        public Siemens.Automation.Basics.DataBinding.IPropertyAdapter get_Item(string name)
        {
            System.Reflection.PropertyInfo property = typeof(IGeneralBlockSourceData).GetProperty(name.Substring(Prefix.Length));
            return StandInPropertyAdapter.Create(name, () => property.GetValue(CoreObject.GetAttributeSet<IGeneralBlockSourceData>(), null),
                                                 v => property.SetValue(CoreObject.GetAttributeSet<IGeneralBlockSourceData>(), v, null), property.PropertyType);
        }

        public event System.EventHandler ObjectChanged { add { } remove { } }

        public object GetService(System.Type serviceType)
        {
            return serviceType == typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainerExtender)
                ? StandInProxy.Create<Siemens.Automation.Basics.DataBinding.IPropertyContainerExtender>(this) : null;
        }
    }
}
