// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService
{
    public partial class ForbidFurthermoreUseConditions
    {
        /// <summary>
        /// Feature sets that forbid further use, one for boolean and one for integer features, both
        /// typed dynamic.
        /// </summary>
        public dynamic ForbidFurthermoreUseBooleanFeatures { get; set; }
        public dynamic ForbidFurthermoreUseIntegerFeatures { get; set; }
    }

    public partial interface ISysLibResourceManagerInternal
    {
        /// <summary>
        /// Resolves one version id to the core object of that library type.
        /// </summary>
        global::Siemens.Automation.ObjectFrame.ICoreObject LookupLibTypeByVersionId(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionId);
        global::Siemens.Automation.ObjectFrame.ICoreObject[] GetTypeCoreObjectCollFromLib(global::Siemens.Welrator.PlcLanguages.PLInternal.PlcLibraryPartInformation pi);
        /// <summary>
        /// Looks up an OB of the library by its number, passing the classic flag along.
        /// </summary>
        global::Siemens.Automation.ObjectFrame.ICoreObject GetOBCoreObjectFromLib(int number, bool classic);
        /// <summary>
        /// Answers the library's PLC family for a controller target as text, not as a PlcFamily
        /// value.
        /// </summary>
        string GetLibraryPLCFamily(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
    }

    public partial class LCSImageResource
    {
        public dynamic ImageResourceID { get; set; }
        public object SmallImageListAssemblyName { get; set; }
        public object SmallImageListResourceName { get; set; }
        public object BigImageListAssemblyName { get; set; }
        public object BigImageListResourceName { get; set; }
    }

    public partial class StringExtensions
    {
        /// <summary>The name as a LIKE pattern that matches only itself: the wildcards (% _), the escape character (\) and the quote (') stand escaped.</summary>
        public static string EscapeForLikeQuery(string name) { return System.Text.RegularExpressions.Regex.Replace(name, @"[\\%_']", @"\$0"); }
        /// <summary>
        /// True when the character occurs anywhere in text, found by ordinal IndexOf:
        /// Contains("a_b", '_') finds it at index 1. A null text throws NullReferenceException.
        /// </summary>
        public static bool Contains(string text, char value) { return text.IndexOf(value) >= 0; }
    }

}
