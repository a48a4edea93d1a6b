// Stand-in (part 014): the common services of the project an object belongs to, as the host hands them to a core object.
namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>A common service of the object's working context.</summary>
        public T GetCommonService<T>() { return GetWorkingContext().GetCommonService<T>(); }
    }
}
