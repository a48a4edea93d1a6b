// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Existence): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Existence
{
    public partial interface IInstructionImplementationDetails
    {
        dynamic Implementation { get; set; }
        int BlockNumber { get; set; }
        string OriginalPartName { get; set; }
    }

}
