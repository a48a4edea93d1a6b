// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Migration): only the members the parts call. // stubgen
namespace Siemens.Automation.ObjectFrame.Migration
{
    public partial class CoreObjectExtensions
    {
        public static dynamic GetName(dynamic coreObject) { throw new System.NotImplementedException(); }
    }

}
