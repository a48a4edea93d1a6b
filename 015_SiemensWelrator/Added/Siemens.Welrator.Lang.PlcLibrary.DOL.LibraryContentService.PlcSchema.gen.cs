// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.PlcSchema): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.PlcSchema
{
    public partial class GenericCollectionExtensions
    {
        public static string[] ToArray(global::System.Collections.Generic.Dictionary<string, global::Siemens.Welrator.PlcLanguages.LibraryService.PlcInfoContainer>.KeyCollection keys) { throw new System.NotImplementedException(); }
    }

}
