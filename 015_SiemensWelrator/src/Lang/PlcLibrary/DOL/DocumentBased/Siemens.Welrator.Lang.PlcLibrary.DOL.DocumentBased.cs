// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    public partial interface IDomainToCoreObjectSupport
    {
        dynamic TryGetCoreObject(global::System.Type iSplSwTarget, object splSwTarget);
    }

    public partial interface ILibrary
    {
        string Name { get; }
        PlcFamily PlcFamily { get; }
    }

    public partial interface ISplSwTarget
    {
    }

    public partial class LibraryVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        /// <summary>Reads the version of a library element, "&lt;major&gt;.&lt;minor&gt;[.&lt;more&gt;]" with an optional leading V.</summary>
        public static bool TryParse(dynamic version, out global::Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersion libraryVersion)
        {
            var match = global::System.Text.RegularExpressions.Regex.Match((string)version ?? string.Empty, @"^[Vv]?(\d+)\.(\d+)(\..*)?$");
            libraryVersion = match.Success ? new LibraryVersion { Major = int.Parse(match.Groups[1].Value), Minor = int.Parse(match.Groups[2].Value) } : null;
            return match.Success;
        }
    }

    public enum PlcFamily
    {
        Unknown,
        Family1500,
    }

}
