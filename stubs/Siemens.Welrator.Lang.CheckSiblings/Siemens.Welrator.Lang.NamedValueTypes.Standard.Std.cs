// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.NamedValueTypes.Standard.Std): only the members the parts call.
namespace Siemens.Welrator.Lang.NamedValueTypes.Standard.Std
{
    public partial class CloseProjectParams
    {
        public bool Silent { get; set; }
    }

}
