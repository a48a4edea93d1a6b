// Missing own types (Siemens.Welrator.Lang.Consistency.Commands): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Commands
{
    public partial class BaseSWObjectData
    {
        public static dynamic BelongsTo { get; set; }
    }

    public partial class CoreDataContainer
    {
        public static dynamic Categories { get; set; }
    }

    public partial class CoreLibraryObject
    {
        public static dynamic VisibleParts { get; set; }
    }

    public partial interface IConsistencyService
    {
    }

    public partial interface IProductVersionService
    {
        dynamic DefaultProjectCompatibilityVersion { get; set; }
    }

    public partial class LibraryBlockInterfaceContainer
    {
        public static object TypeId { get; set; }
    }

    public partial class LibraryData
    {
        public static object TypeId { get; set; }
        public static object FullName { get; set; }
    }

}
