// Own types of the part (Siemens.Welrator.Lang.Upgrade.ModelUpgrade): only the members the parts call.
namespace Siemens.Welrator.Lang.Upgrade.ModelUpgrade
{
    public partial interface INullConvertVerifier
    {
    }

}
