// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums): only the members the parts call.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums
{
    public partial class EnumConverter
    {
        public static T Parse<T>(string text) { return (T)System.Enum.Parse(typeof(T), text, true); }
        public static string ToString(System.Enum value) { return value.ToString(); }
    }

    public enum PlcFamily
    {
        S71500,
        S71200,
        S7300,
        S7400,
        S71500F,
    }

}
