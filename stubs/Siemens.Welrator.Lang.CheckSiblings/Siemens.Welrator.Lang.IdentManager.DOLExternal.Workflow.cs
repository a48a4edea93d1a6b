// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow
{
    public partial interface IBaseIdentManager
    {
        global::System.IDisposable Register(object all);
    }

    public partial class IdentManagerRegisterMode
    {
        public static dynamic All { get; set; }
        public static object WriteReadable { get; set; }
        public static dynamic TemporaryManager { get; set; }
        public static dynamic ConsumerOnly { get; set; }
        public static object KeepChanged { get; set; }
    }

    public partial class IdentSearchMode
    {
        public static readonly IdentSearchMode Default = new IdentSearchMode(), Instance = new IdentSearchMode(), All = new IdentSearchMode();
    }

    public partial interface IIdentManagerExternal
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent> GetIdentsByType(global::System.Type iNamedValueTypeIdent, bool arg1, object arg2);
        global::System.IDisposable Register(object consumerOnly);
        object Get(int value);
    }

    public partial interface IIdentXRefInfo
    {
        System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.IIdentXRefLocation> Locations { get; set; }
    }

    public partial interface IIdentXRefLocation
    {
        dynamic AccessKind { get; set; }
        int NetID { get; set; }
        int UID { get; set; }
    }

    public partial interface INamedValueTypeUniqueIdentification
    {
        string Id { get; set; }
    }

    /// <summary>How a cross reference uses a named value type: as a type (in a local or global interface, in a symbol structure) or by one of its values.</summary>
    public enum XRefAccessKind
    {
        NamedValueTypeTypeRefByLocalInterface,
        NamedValueTypeTypeRefByGlobalInterface,
        NamedValueTypeTypeRefBySymbolStructure,
        NamedValueAccess,
    }

}
