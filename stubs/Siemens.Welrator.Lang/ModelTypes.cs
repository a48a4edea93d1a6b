// Stand-in (part 014): the model metadata of the PLC-language model assemblies as the host's object store learns it: the block
// types and the types they derive from.
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Lang.Model
{
    public static class StandInModelTypes
    {
        /// <summary>Declares the folder, device, offline and online block and PLC types to the object store.</summary>
        public static void Declare()
        {
            Siemens.Automation.DomainModel.FolderData.FullName = typeof(Siemens.Automation.DomainModel.FolderData).FullName;
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.FolderData.TypeId, typeof(Siemens.Automation.DomainModel.FolderData));
            StandInCoreContext.DeclareType(Blocks.CodeBlockData.TypeId, typeof(Blocks.CodeBlockData));
            StandInCoreContext.DeclareType(Blocks.DataBlockData.TypeId, typeof(Blocks.DataBlockData));
            StandInCoreContext.DeclareType(HwConfiguration.Online.Model.OnlineCodeBlockData.TypeId, typeof(HwConfiguration.Online.Model.OnlineCodeBlockData),
                typeof(Types.DOLExternal.OnlineObjectData));
            StandInCoreContext.DeclareType(HwConfiguration.Online.Model.OnlineDataBlockData.TypeId, typeof(HwConfiguration.Online.Model.OnlineDataBlockData),
                typeof(Types.DOLExternal.OnlineObjectData));
            Siemens.Automation.DomainModel.ControllerTargetData.FullName = typeof(Siemens.Automation.DomainModel.ControllerTargetData).FullName;
            HwConfiguration.Model.DeviceData.FullName = typeof(HwConfiguration.Model.DeviceData).FullName;
            StandInCoreContext.DeclareType(HwConfiguration.Model.DeviceData.TypeId, typeof(HwConfiguration.Model.DeviceData));
            StandInCoreContext.DeclareType(HwConfiguration.Online.Model.S7ControllerTargetData.TypeId, typeof(HwConfiguration.Online.Model.S7ControllerTargetData),
                typeof(Siemens.Automation.DomainModel.ControllerTargetData));
            StandInCoreContext.DeclareType(HwConfiguration.Online.Model.S7ControllerOnlineTargetData.TypeId, typeof(HwConfiguration.Online.Model.S7ControllerOnlineTargetData),
                typeof(Types.DOLExternal.OnlineObjectData));
        }
    }
}
