// Stand-in for the sibling FLD diagram assembly: the pin names the global-access check compares with.
namespace Siemens.Welrator.PlcLanguages.BlockLogic.FLDiagram
{
    public static partial class PinNames
    {
        public const string RT = "RT";
        public const string OO = "OO";
    }
}
