// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.HwConfiguration.IPI.Core.Model): only the members the parts call.
namespace Siemens.Welrator.HwConfiguration.IPI.Core.Model
{
    public partial class ByCopyVersionObject
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.IPI.Core.Model.ByCopyVersionObject";
    }

    public partial class HWObjectData
    {
        public static dynamic DeviceItems { get; set; }
    }

    public partial interface IPackageContainer
    {
        dynamic Name { get; set; }
    }

    public partial interface IPackageContainerSupport : System.Collections.Generic.IEnumerable<global::Siemens.Welrator.HwConfiguration.IPI.Core.Model.IPackageContainer>
    {
        void Remove(global::Siemens.Welrator.HwConfiguration.IPI.Core.Model.IPackageContainer pc);
        void Add(global::Siemens.Welrator.HwConfiguration.IPI.Core.Model.IPackageContainer newPackageContainer);
    }

    public partial class IPIControllerTargetData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.IPI.Core.Model.IPIControllerTargetData";
    }

    public partial class ProjectVersionConstants
    {
        public static dynamic Current { get; set; }
    }

}
