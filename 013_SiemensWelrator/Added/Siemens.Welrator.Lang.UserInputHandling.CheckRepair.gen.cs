// Missing own types (Siemens.Welrator.Lang.UserInputHandling.CheckRepair): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.UserInputHandling.CheckRepair
{
    public partial interface IInvalidCharsLogger
    {
    }

}
