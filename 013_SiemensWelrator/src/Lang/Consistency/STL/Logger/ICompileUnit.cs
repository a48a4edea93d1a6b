// Own types of the part (Siemens.Welrator.Lang.Consistency.STL.Logger): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.STL.Logger
{
    public partial interface ICompileUnit
    {
        int RefID { get; set; }
        global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage ProgrammingLanguage { get; set; }
    }

}
