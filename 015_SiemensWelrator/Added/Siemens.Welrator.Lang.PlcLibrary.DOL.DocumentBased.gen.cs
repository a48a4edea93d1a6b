// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    public partial interface IDomainToCoreObjectSupport
    {
        dynamic TryGetCoreObject(global::System.Type iSplSwTarget, object splSwTarget);
    }

    public partial interface ILibrary
    {
        dynamic PlcFamily { get; set; }
    }

    public partial interface ISplSwTarget
    {
    }

    public partial class LibraryVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public static bool TryParse(dynamic version, out global::Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersion libraryVersion) { throw new System.NotImplementedException(); }
    }

    public partial class PlcFamily
    {
        public static dynamic Family1500 { get; set; }
    }

}
