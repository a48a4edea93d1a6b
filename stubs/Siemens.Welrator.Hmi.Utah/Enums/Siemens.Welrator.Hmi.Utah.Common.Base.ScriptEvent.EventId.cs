// Stand-in enum of the HMI object model: standard script event ids of a screen object.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public partial class ScriptEvent
    {
        public enum EventId
        {
            Default = 0,
            ObjectChange = 1,
        }
    }
}
