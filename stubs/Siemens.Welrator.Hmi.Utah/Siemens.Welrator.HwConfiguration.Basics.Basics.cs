// Stand-in: Siemens.Welrator.HwConfiguration.Basics.Basics, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public partial interface IAttributeAccess
    {
        bool GetAnyAttribute<T>(string arg0, global::Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.AttributeAccessCode arg1, bool arg2);
    }
    public partial interface IConfigObject
    {
        global::Siemens.Welrator.HwConfiguration.Basics.Basics.ILinkAccess LinkAccess { get; }
        global::Siemens.Welrator.HwConfiguration.Basics.Basics.IAttributeAccess AttributeAccess { get; }
    }
    public partial interface IConfigObjectType
    {
        object Name { get; }
    }
    public partial interface ILinkAccess
    {
        global::Siemens.Welrator.HwConfiguration.Basics.Basics.IParentObject ParentObject { get; }
    }
    public partial interface IParentObject
    {
        global::Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObjectType ConfigObjectType { get; }
    }
}
