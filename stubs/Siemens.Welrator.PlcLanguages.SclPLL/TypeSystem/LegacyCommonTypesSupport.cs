// Stand-in: the outside SCL front end's type-system access (SclPLL.TypeSystem) that part 016 reads.
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem
{
    public static partial class LegacyCommonTypesSupport
    {
        public static ISplCommonTypes CommonTypes { get; } = new SplCommonTypes();
    }

    public interface ISclTypeSystem
    {
        ISplCommonTypes CommonTypes { get; }
        ISplType GetSplTypeFromSclDataType(DataType dataType);
        ISplType TryGetCommonTypeExtended(TypeClass typeClass);
    }

    public interface ISclInstanceType : ISplType
    {
        ISplType InstanceOf { get; }
    }
}
