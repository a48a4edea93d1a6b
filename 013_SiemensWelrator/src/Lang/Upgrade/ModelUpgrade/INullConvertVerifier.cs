// Missing own types (Siemens.Welrator.Lang.Upgrade.ModelUpgrade): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Upgrade.ModelUpgrade
{
    public partial interface INullConvertVerifier
    {
    }

}
