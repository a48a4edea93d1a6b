// Stand-in: the outside language type system's type interfaces (Siemens.Welrator.Lang.API.TypeSystem) that part 016 reads.
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public partial interface ISplType
    {
        TypeClass TypeClass { get; }
        string Name { get; }
        ISplType BaseType { get; }
        bool IsOfCategory(TypeCategory category);
    }

    public partial interface ISplArrayType : ISplType
    {
        SplArrayDimension[] Dimensions { get; }
        bool HasDynamicDimension { get; }
        ISplType ElementType { get; }
    }

    public partial class SplArrayDimension
    {
        public int LowerBound { get; set; }
        public int UpperBound { get; set; }
    }

    public partial interface ISplBlockType : ISplType
    {
        BlockClass BlockClass { get; }
    }

    /// <summary>A named type of one type class; two are equal when class and name are.</summary>
    public partial class SplType : ISplType
    {
        public SplType(TypeClass typeClass, string name, ISplType baseType = null)
        {
            TypeClass = typeClass;
            Name = name;
            BaseType = baseType;
        }

        public TypeClass TypeClass { get; }
        public string Name { get; }
        public ISplType BaseType { get; }
        public TypeCategory Category { get; set; }
        public bool IsOfCategory(TypeCategory category) => (Category & category) == category && category != 0;

        public override bool Equals(object obj)
        {
            var other = obj as ISplType;
            return other != null && other.TypeClass == TypeClass && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return ((int)TypeClass * 397) ^ (Name ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace Siemens.Welrator.Lang.API.TypeSystem
{
    /// <summary>An array type: its element type and the bounds of each dimension.</summary>
    public partial class SplArrayType : SplType, ISplArrayType
    {
        public SplArrayType(ISplType elementType, SplArrayDimension[] dimensions)
            : base(TypeClass.Array, "ARRAY[" + string.Join(",", System.Array.ConvertAll(dimensions, d => d.LowerBound + ".." + d.UpperBound)) + "] OF " + elementType.Name)
        {
            ElementType = elementType;
            Dimensions = dimensions;
        }

        public SplArrayDimension[] Dimensions { get; }
        public bool HasDynamicDimension => false;
        public ISplType ElementType { get; }
    }
}
