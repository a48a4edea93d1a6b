// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.SettingsService): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.SettingsService
{
    public partial interface ISCLInitService
    {
        void Init(object copiedBlock);
    }

}
