// Stand-in for the sibling PLC-language and hardware assemblies around a PLC: the target info of a controller target (its library family and device data), the device data (MDD) service factory, the program information data set of the model, the offline check of the block logic utilities.
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>What the hardware configuration knows of a controller target: its family and its device data.</summary>
    public sealed class StandInTargetInfo
    {
        /// <summary>The expando attribute of a controller target that names its PLC family (as the hardware configuration sets it).</summary>
        public const string PlcFamilyAttribute = "PlcFamily";

        public StandInTargetInfo(ICoreObject controllerTarget, PlcFamily family)
        {
            ControllerTarget = controllerTarget;
            VersionInfo = new StandInPlcVersionInfo { PlcLibraryFamily = family, ConfigTypeName = family.ToString() };
            MDD = StandInProxy.Create<IMDDService>(new StandInDeviceData());
        }

        public ICoreObject ControllerTarget { get; private set; }
        public StandInPlcVersionInfo VersionInfo { get; private set; }
        public IMDDService MDD { get; private set; }
        public object PlcScope { get { return VersionInfo.PlcLibraryFamily; } }
        public bool IsOffline { get { return true; } }
    }

    public sealed class StandInPlcVersionInfo : Siemens.Automation.ObjectFrame.BusinessLogic.SaveService.IPlcVersionInfo
    {
        public PlcFamily PlcLibraryFamily { get; set; }
        public string PlcScopeAsString { get { return PlcLibraryFamily.ToString(); } }
        public string ConfigTypeName { get; set; }
        public dynamic ConfigTypeVersion { get; set; }
    }

    /// <summary>Device data of a PLC without library defaults or language level: no default major version, no compile attributes.</summary>
    public sealed class StandInDeviceData
    {
        public object CompileAttributes { get { return null; } }
        public Siemens.Welrator.PlcLanguages.LibraryService.IMDDLibraryAttributes LibraryAttributes
        {
            get { return StandInProxy.Create<Siemens.Welrator.PlcLanguages.LibraryService.IMDDLibraryAttributes>(this); }
        }
        public bool TryGetDefaultMajorLibraryVersion(Guid libGuid, out byte majorVersion)
        {
            majorVersion = 0;
            return false;
        }
    }

    /// <summary>The block logic utilities' scope checks; the stand-in host holds offline projects only.</summary>
    public sealed class StandInIecplUtilities
    {
        public bool IsScopeNotOffline(ICoreObject scope) { return false; }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    /// <summary>The device data service factory: tells its listeners when a PLC is exchanged.</summary>
    public sealed class StandInMDDServiceFactory : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IMDDServiceFactoryInternal
    {
        public event EventHandler<Siemens.Automation.CommonServices.PLCExchangedEventArgs> PLCExchangedEvent;
        public dynamic LibElementDeleteLockedDevices { get; set; }

        public void ExchangePlc(ICoreObject controllerTarget)
        {
            PLCExchangedEvent?.Invoke(this, new Siemens.Automation.CommonServices.PLCExchangedEventArgs { ControllerTarget = controllerTarget });
        }

        public void FireOnLibElementDeletedEvent(ICoreObject controllerTarget) { }
        public void UpdateExchangedObjectHandling(ICoreObject controllerTarget, bool arg1, bool arg2) { }
        public void FireLibElementDeletedEvent(ICoreObject controllerTarget) { }
    }
}

namespace Siemens.Welrator.Lang.Block.Compiler.Internal.Interface
{
    /// <summary>The program information data set of the model: task card settings as XML blobs and the time of their last change.</summary>
    internal sealed class ProgramInformationSourceDataSet : FixedAttributeSet, IProgramInformationSourceData
    {
        internal ProgramInformationSourceDataSet(ICoreObject coreObject) : base(coreObject, new Siemens.Automation.ObjectFrame.Meta.AttributeSetId(3015)) { }

        private Model.Blocks.CoreXmlBlob Get(int slot) { return (Model.Blocks.CoreXmlBlob)ProtectedGetAttribute(slot); }
        private void Set(int slot, object value) { ProtectedSetAttribute(slot, value, true, true, true); }

        public Model.Blocks.CoreXmlBlob ElementTaskCardSettingsCurrent { get { return Get(0); } set { Set(0, value); } }
        public Model.Blocks.CoreXmlBlob LibraryTaskCardSettings { get { return Get(1); } set { Set(1, value); } }
        public Model.Blocks.CoreXmlBlob LibraryTaskCardSettingsCurrent { get { return Get(2); } set { Set(2, value); } }
        public DateTime LastTaskCardSettingsModification { get { return (DateTime?)ProtectedGetAttribute(3) ?? default(DateTime); } set { Set(3, value); } }
        public Model.Blocks.CoreXmlBlob ElementTaskCardSettings { get { return Get(4); } set { Set(4, value); } }
    }
}

namespace RALBENEX.Siemens.Welrator.Lang.Block.Compiler.Internal.Interface
{
    internal sealed class IProgramInformationSourceDataFactory : global::Siemens.Automation.ObjectFrame.Private.IAttributeSetFactory
    {
        public global::Siemens.Automation.ObjectFrame.IAttributeSet CreateAttributeSet(global::Siemens.Automation.ObjectFrame.ICoreObject obj)
        {
            return new global::Siemens.Welrator.Lang.Block.Compiler.Internal.Interface.ProgramInformationSourceDataSet(obj);
        }
    }
}
