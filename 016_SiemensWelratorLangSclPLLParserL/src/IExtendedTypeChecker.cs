using Siemens.Welrator.PlcLanguages.SclPLL;
namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Interface to perform extended Any-type checks.
    /// </summary>
    public interface IExtendedTypeChecker
    {
        /// <summary>
        /// Returns false and sets message when the extended Any-type check fails; message is an out
        /// parameter, so callers read it only after the call.
        /// </summary>
        bool ExtendedTypeCheck(out IPLLMessage message);
    }
}
