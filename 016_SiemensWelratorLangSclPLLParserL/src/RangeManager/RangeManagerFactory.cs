/*
 * Chooses a range manager for a CASE selector's type. The signed and unsigned integer kinds get
 * numeric managers, while the safety parameter and safety object kinds, and the exact
 * SclTypes.Type, get the name-based manager.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager
{
    using API.TypeSystem;
    using PlcLanguages.SclPLL.SymbolHandlingV2;

    internal static class RangeManagerFactory
    {
        public static IRangeManager GetRangeManager(ISplType type)
        {
            TypeClass classType = type.Equals(SclTypes.Type) ? TypeClass.SafetyObjectT : type.TypeClass;

            switch (classType)
            {
                case TypeClass.IntT:
                case TypeClass.SintT:
                case TypeClass.LintT:
                    return new RangeManagerSigned(classType);

                case TypeClass.SafetyParameterT:
                case TypeClass.SafetyObjectT:
                    return new RangeManagerString(classType);

                case TypeClass.ByteT:
                case TypeClass.WordT:
                case TypeClass.DWordT:
                case TypeClass.UintT:
                case TypeClass.UDIntT:
                case TypeClass.UsintT:
                case TypeClass.LWordT:
                case TypeClass.UlintT:
                    return new RangeManagerUnsigned(classType);

                // DintT and every unlisted type class get a signed manager, but
                // RangeManagerSigned.Add accepts only SintT, IntT, DintT and LintT, so for other
                // classes each Add returns false.
                case TypeClass.DintT:
                default:
                    return new RangeManagerSigned(classType);
            }
        }
    }
}
