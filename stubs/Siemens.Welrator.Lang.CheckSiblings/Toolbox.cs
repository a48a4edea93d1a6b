// Stand-in for the sibling toolbox assemblies (Siemens.Welrator.PlcLanguages.Utilities.Toolbox, Lang.Toolbox): the helpers the parts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BlockClass = Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass;

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox
{
    public static partial class Misc
    {
        public static KeyValuePair<TKey, TValue> MakePair<TKey, TValue>(TKey key, TValue value) { return new KeyValuePair<TKey, TValue>(key, value); }
        public static Tuple<T1, T2, T3> MakeTuple<T1, T2, T3>(T1 first, T2 second, T3 third) { return Tuple.Create(first, second, third); }
    }

    public static partial class ToolboxExtensions
    {
        public static bool IsNullOrEmpty(this string text) { return string.IsNullOrEmpty(text); }
        public static bool IsNotNullOrEmpty(this string text) { return !string.IsNullOrEmpty(text); }
        public static bool IsNotEmpty(this string text) { return !string.IsNullOrEmpty(text); }

        /// <summary>The value stored under the key, or the type's default when there is none.</summary>
        public static TValue TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue value;
            return key != null && dictionary.TryGetValue(key, out value) ? value : default(TValue);
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items == null) return;
            foreach (T item in items) collection.Add(item);
        }

        public static Guid ParseGuidAttribute(this XmlReader reader, string name)
        {
            string text = reader.GetAttribute(name);
            return string.IsNullOrEmpty(text) ? Guid.Empty : new Guid(text);
        }

        public static uint ParseUIntAttribute(this XmlReader reader, string name)
        {
            string text = reader.GetAttribute(name);
            return string.IsNullOrEmpty(text) ? 0u : uint.Parse(text, CultureInfo.InvariantCulture);
        }

        public static string ParseStringAttribute(this XmlReader reader, string name) { return reader.GetAttribute(name); }

        /// <summary>Whether a block class is one of a function (FC or SFC, in each of the type system's spellings), a block without an instance.</summary>
        public static bool IsFunction(this BlockClass blockClass)
        {
            switch (blockClass)
            {
                case BlockClass.FC: case BlockClass.Fc: case BlockClass.FcBlock:
                case BlockClass.FunctionCall: case BlockClass.FC_PlcLib_Sfx: case BlockClass.Std_FC:
                case BlockClass.SFC: case BlockClass.Sfc: case BlockClass.SfcTypeSystemBlock:
                case BlockClass.SyncFunction: case BlockClass.PLC_SFC: case BlockClass.Std_SFC:
                    return true;
                default:
                    return false;
            }
        }

        public static T ParseAttribute<T>(this XmlReader reader, string name, Func<string, T> parse)
        {
            string text = reader.GetAttribute(name);
            return text == null ? default(T) : parse(text);
        }

        /// <summary>
        /// The names of the child elements of the current element, the reader on each in turn. The caller may leave the reader on
        /// the child, read it up to its end tag or skip it (onto what follows it); the next child is found from there.
        /// </summary>
        public static IEnumerable<string> EnumerateSubElements(this XmlReader reader)
        {
            int depth = reader.Depth;
            if (reader.IsEmptyElement || !reader.Read()) yield break;
            var position = reader as IXmlLineInfo;
            while (true)
            {
                while (reader.NodeType != XmlNodeType.Element || reader.Depth != depth + 1)
                {
                    if (reader.Depth <= depth || !reader.Read()) yield break;
                }
                int line = position == null ? 0 : position.LineNumber, column = position == null ? 0 : position.LinePosition;
                yield return reader.Name;
                bool onChild = reader.NodeType == XmlNodeType.Element && reader.Depth == depth + 1 && (position == null || (position.LineNumber == line && position.LinePosition == column));
                if (onChild) reader.Skip();
                else if (reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth + 1) reader.Read();
            }
        }
    }
}

namespace Siemens.Welrator.Lang
{
    public static partial class TupleExtensions
    {
        public static Tuple<T1, T2> MakeTuple<T1, T2>(this T1 first, T2 second) { return Tuple.Create(first, second); }
    }
}

namespace Siemens.Welrator.Lang.Toolbox.ApplicationContext
{
    /// <summary>Whether the host runs a context of kind T (library generation and the like): while an application of that kind has entered it.</summary>
    public static partial class ApplicationContext<T>
    {
        public static bool IsRunning { get { return s_Entered > 0; } }
    }

    public static partial class MockedUnitTestContext
    {
        public static bool IsRunning { get { return false; } }
    }

    public static partial class UnitTestContext
    {
        public static bool IsRunning { get { return false; } }
    }

    public static partial class ApplicationContext
    {
        public static partial class MockedUnitTestContext
        {
            public static bool IsRunning { get { return false; } }
        }

        public static partial class UnitTestContext
        {
            public static bool IsRunning { get { return false; } }
        }
    }
}

namespace Siemens.Welrator.Lang.Model.Idents
{
    /// <summary>The block type a block's data states: one of the type system's block classes (the block data holds a block class, and compares with either).</summary>
    public struct BlockType : global::System.IEquatable<BlockType>
    {
        private readonly global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass m_Class;
        private BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockClass) { m_Class = blockClass; }

        public static readonly BlockType Unknown = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.Unknown);
        public static readonly BlockType OB = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.OB);
        public static readonly BlockType FB = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.FB);
        public static readonly BlockType FC = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.FC);
        public static readonly BlockType DB = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.DB);
        public static readonly BlockType SFB = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.SFB);
        public static readonly BlockType SFC = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.SFC);
        public static readonly BlockType UDT = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.Udt);
        public static readonly BlockType SDT = new BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.Sdt);

        public static implicit operator global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass(BlockType type) { return type.m_Class; }
        public static implicit operator BlockType(global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass blockClass) { return new BlockType(blockClass); }
        public static bool operator ==(BlockType left, BlockType right) { return left.m_Class == right.m_Class; }
        public static bool operator !=(BlockType left, BlockType right) { return left.m_Class != right.m_Class; }
        public bool Equals(BlockType other) { return m_Class == other.m_Class; }
        public override bool Equals(object obj) { return obj is BlockType && Equals((BlockType)obj); }
        public override int GetHashCode() { return m_Class.GetHashCode(); }
        public override string ToString() { return m_Class.ToString(); }
    }
}

namespace Siemens.Welrator.PlcLanguages.Blocks.Public.CompilationServices
{
    /// <summary>The compiler's view of the instruction library.</summary>
    public static partial class IecLib
    {
    }
}
