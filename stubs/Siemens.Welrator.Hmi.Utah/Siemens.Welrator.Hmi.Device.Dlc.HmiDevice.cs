// Stand-in: Siemens.Welrator.Hmi.Device.Dlc.HmiDevice, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Device.Dlc.HmiDevice
{
    public partial class ApplicationBlock
    {
        public ApplicationBlock() { }
        public ApplicationBlock(global::Siemens.Automation.Basics.IWorkingContext workingContext) { }
        public virtual void UpdateToolbar() { }
    }
    /// <summary>The product's feature switches: all on, except those switched off.</summary>
    public partial class FeatureSet : global::Siemens.Welrator.Hmi.Device.Dlc.HmiDevice.IFeatureSet
    {
        public static global::Siemens.Welrator.Hmi.Device.Dlc.HmiDevice.IFeatureSet Current { get; set; } = new FeatureSet();
        public readonly global::System.Collections.Generic.HashSet<string> SwitchedOff = new global::System.Collections.Generic.HashSet<string>();
        public virtual bool IsEnabled(string feature) { return !SwitchedOff.Contains(feature); }
    }
    public partial class HmiScreenData
    {
    }
    public partial interface IDomainContext
    {
        object ModelParent { get; }
    }
    public partial interface IFeatureSet
    {
        bool IsEnabled(string arg0);
    }
}
