// Stand-in: Siemens.Welrator.Hmi.Utah.Common.Base.Extensions.PE, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common.Base.Extensions.PE
{
    public partial interface ITargetToLoad
    {
        global::Siemens.Automation.Basics.WorkingContext WorkingContext();
    }
}
