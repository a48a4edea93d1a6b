// Missing own types (Siemens.Welrator.Lang.Consistency.BlockInterface): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.BlockInterface
{
    public partial interface IDeclaration
    {
        void FlushDirtyXmlParts();
        void UnloadDeclaration(bool arg0, bool arg1);
    }

}
