// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Migration): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Migration
{
    public partial class CoreObjectExtensions
    {
        /// <summary>The name of a core object.</summary>
        public static dynamic GetName(dynamic coreObject) { return ((global::Siemens.Automation.ObjectFrame.ICoreObject)coreObject).GetName(); }
    }

}
