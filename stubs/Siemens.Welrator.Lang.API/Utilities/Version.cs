// Stand-in: the language version value of the outside front end (Lang.SclPLLParser.Utilities.Version).
namespace Siemens.Welrator.Lang.SclPLLParser.Utilities
{
    public partial class Version
    {
    }
}
