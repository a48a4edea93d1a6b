// Stand-in for the engineering host framework (Siemens.Automation.Utilities.ResourceManagerFactory.Resources): only the members the parts call. // stubgen
namespace Siemens.Automation.Utilities.ResourceManagerFactory.Resources
{
    public partial class STLAndFLDCheckGetBlockNameIsInstruction
    {
        public STLAndFLDCheckGetBlockNameIsInstruction(object compileUnits, object logger) { }
        public bool Check() { throw new System.NotImplementedException(); }
    }

}
