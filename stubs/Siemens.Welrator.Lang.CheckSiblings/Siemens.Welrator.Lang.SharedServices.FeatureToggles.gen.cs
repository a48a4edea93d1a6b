// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SharedServices.FeatureToggles): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.SharedServices.FeatureToggles
{
    public partial class FeatureSystemNamedValueTypes
    {
        public static bool IsFeatureEnabled(object libraryIntegration) { throw new System.NotImplementedException(); }
    }

    public partial class SubFeatureSystemNamedValueTypes
    {
        public static dynamic LibraryIntegration { get; set; }
        public static dynamic PlcBasedTechnologyLibrary { get; set; }
        public static dynamic UsageBlockInterface { get; set; }
        public static dynamic UsageBlockInterfaceDuringLibraryGeneration { get; set; }
        public static dynamic ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE { get; set; }
    }

}
