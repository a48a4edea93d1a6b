// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Hwi): only the members the parts call.
namespace Siemens.Welrator.Hwi
{
    public partial interface ISwBlock
    {
        dynamic CoreObject { get; set; }
    }

}
