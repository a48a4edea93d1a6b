// Stand-in: the outside type system's legacy type class names (Lang.API.TypeSystem.LegacyExtendedTypeClass).
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public static partial class LegacyExtendedTypeClass
    {
        /// <summary>The legacy class of a type without a base type: undefined.</summary>
        public const TypeClass ANY = TypeClass.Undef;
        public const TypeClass BOOL = TypeClass.BOOL;
        public const TypeClass UNSPEC_REAL = TypeClass.UNSPEC_REAL;
        public const TypeClass UNSPEC_LREAL = TypeClass.UNSPEC_LREAL;
    }
}
