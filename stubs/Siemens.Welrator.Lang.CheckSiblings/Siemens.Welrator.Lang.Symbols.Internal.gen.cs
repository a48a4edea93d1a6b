// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Symbols.Internal): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Symbols.Internal
{
    public partial class CommandProcessorExtension
    {
        public static void ExecuteSetPropertyCommand(global::Siemens.Automation.Basics.ICommandProcessor commandProcessor, object arg1, object value, object arg3) { throw new System.NotImplementedException(); }
    }

}
