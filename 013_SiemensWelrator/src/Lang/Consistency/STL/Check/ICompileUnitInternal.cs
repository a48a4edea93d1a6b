// Missing own types (Siemens.Welrator.Lang.Consistency.STL.Check): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.STL.Check
{
    public partial interface ICompileUnitInternal : global::Siemens.Welrator.Lang.Consistency.STL.Logger.ICompileUnit
    {
        int RefID { get; set; }
        dynamic ProgrammingLanguage { get; set; }
        dynamic CreateAwlCompiler(bool arg0);
    }

}
