// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Interfaces._ObjectService): only the members the parts call. // stubgen
namespace Siemens.Automation.ObjectFrame.Interfaces._ObjectService
{
    public partial class OperandTypeUtilites
    {
        public static dynamic AsOperandType(string value) { throw new System.NotImplementedException(); }
    }

}
