// Own types of the part (Siemens.Welrator.Lang.Consistency.STL.Check): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.STL.Check
{
    public partial interface ICompileUnitInternal : global::Siemens.Welrator.Lang.Consistency.STL.Logger.ICompileUnit
    {
        int RefID { get; set; }
        dynamic ProgrammingLanguage { get; set; }
        dynamic CreateAwlCompiler(bool arg0);
    }

}
