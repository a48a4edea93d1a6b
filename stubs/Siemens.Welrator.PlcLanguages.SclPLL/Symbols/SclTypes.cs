// Stand-in: the outside SCL front end's SCL-only types (SymbolHandlingV2.SclTypes) that part 016 compares with.
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public static partial class SclTypes
    {
        public static readonly ISplType Array = new SplType(TypeClass.Scl_Array, "ARRAY");
        public static readonly ISplType Bcd8 = new SplType(TypeClass.Scl_Bcd8, "BCD8");
        public static readonly ISplType BitAddress = new SplType(TypeClass.Scl_BitAddress, "BITADDRESS");
        public static readonly ISplType BuildInDB = new SplType(TypeClass.Scl_BuildInDB, "BUILDINDB");
        public static readonly ISplType BuildInDirectFunction = new SplType(TypeClass.Scl_BuildInDirectFunction, "BUILDINDIRECTFUNCTION");
        public static readonly ISplType BuildInFunction = new SplType(TypeClass.Scl_BuildInFunction, "BUILDINFUNCTION");
        public static readonly ISplType BuildInParameter = new SplType(TypeClass.Scl_BuildInParameter, "BUILDINPARAMETER");
        public static readonly ISplType Multi_FB = new SplType(TypeClass.Scl_Multi_FB, "MULTI_FB");
        public static readonly ISplType Multi_SFB = new SplType(TypeClass.Scl_Multi_SFB, "MULTI_SFB");
        public static readonly ISplType Reference = new SplType(TypeClass.Scl_Reference, "REFERENCE");
        public static readonly ISplType Type = new SplType(TypeClass.Scl_Type, "TYPE");
        public static readonly ISplType TypeAddress = new SplType(TypeClass.Scl_TypeAddress, "TYPEADDRESS");
        public static readonly ISplType TypeRef = new SplType(TypeClass.Scl_TypeRef, "TYPEREF");
        public static readonly ISplType VariantRef = new SplType(TypeClass.Scl_VariantRef, "VARIANTREF");
    }
}
