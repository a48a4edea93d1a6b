// Own types of the PLC library contracts (Lang.PlcLibrary.DOLExternal / DOL): lookup options, criteria and context.
using System;

namespace Siemens.Welrator.Lang.PlcLibrary.DOLExternal
{
    [Flags]
    public enum LookupOption
    {
        Default = 0,
        CheckTimeStamp = 1,
        ConcretePartMustMatch = 2,
        FollowUpRedirectors = 4,
        TimeStampCanBeOutdated = 8,
        Host = 16,
    }

    public partial class LookupCriteria
    {
        /// <summary>The element type looked for, when the lookup is by type id.</summary>
        public PlcLibElementTypeId TypeId { get; set; }

        /// <summary>The element looked for by its type name (or an element version, "&lt;version guid&gt;[:&lt;part name&gt;]"), when the lookup is by type name, in the version wanted (if any).</summary>
        public string TypeName { get; set; }
        public Siemens.Welrator.Lang.PlcLibrary.DOL.LibElementVersion ElementVersion { get; set; }

        public static implicit operator LookupCriteria(PlcLibElementTypeId typeId) { return new LookupCriteria { TypeId = typeId }; }
    }

    public partial class LookupContext
    {
        public LookupContext(LookupOption options) { Options = options; }
        public LookupOption Options { get; private set; }

        /// <summary>Whether any of the given options is set.</summary>
        public bool HasAny(LookupOption options) { return (Options & options) != 0; }

        public static implicit operator LookupContext(LookupOption options) { return new LookupContext(options); }
    }
}

namespace Siemens.Welrator.Lang.PlcLibrary.DOLExternal
{
    using Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver;

    public partial class LookupCriteria
    {
        /// <summary>The lookup these criteria stand for, run on the PLC's library lookup: by type name, else by type id, the version current on the PLC.</summary>
        public virtual IPlcLibElement Find(IPlcLibraryLookup lookup, LookupContext context)
        {
            if (TypeName != null) return lookup.Find(this, context, TypeName, ElementVersion ?? Siemens.Welrator.Lang.PlcLibrary.DOL.LibElementVersion.Empty);
            return lookup.Find(this, context, TypeId ?? PlcLibElementTypeId.Empty);
        }

        public LookupCriteria WithTypeOfCompiler(object typeOfCompiler)
        {
            TypeOfCompiler = typeOfCompiler == null ? null : typeOfCompiler.ToString();
            return this;
        }

        public LookupCriteria WithConcretePartName(string concretePartName)
        {
            ConcretePartName = concretePartName;
            return this;
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver
{
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

    public partial class LookupByAddress
    {
        public override IPlcLibElement Find(IPlcLibraryLookup lookup, LookupContext context) { return lookup.Find(this, context); }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
    using Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver;

    public partial class LookupByClassicHeader
    {
        public override IPlcLibElement Find(IPlcLibraryLookup lookup, LookupContext context) { return lookup.Find(this, context); }
    }
}

namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
    using Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver;

    public partial class LookupByLibObject
    {
        public override IPlcLibElement Find(IPlcLibraryLookup lookup, LookupContext context) { return lookup.Find(this); }
    }
}

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    using System.Globalization;
    using System.Linq;

    /// <summary>The version of a library element as the content shows it ("V1.2"): its numbers, compared one by one (V1.10 is above V1.9).</summary>
    public sealed class LibElementVersion : IComparable<LibElementVersion>, IComparable, IEquatable<LibElementVersion>
    {
        public static readonly LibElementVersion Empty = new LibElementVersion(new int[0]);
        private readonly int[] m_Numbers;

        private LibElementVersion(int[] numbers) { m_Numbers = numbers; }

        public bool IsValid { get { return m_Numbers.Length > 0; } }

        /// <summary>A version "V&lt;n&gt;.&lt;n&gt;[...]" (the V may be left out); no version (null, empty) is Empty.</summary>
        public static LibElementVersion Parse(string version)
        {
            if (string.IsNullOrEmpty(version)) return Empty;
            string numbers = version.StartsWith("V", StringComparison.OrdinalIgnoreCase) ? version.Substring(1) : version;
            return new LibElementVersion(numbers.Split('.').Select(n => int.Parse(n, NumberStyles.None, CultureInfo.InvariantCulture)).ToArray());
        }

        public int CompareTo(LibElementVersion other)
        {
            if (ReferenceEquals(other, null)) return 1;
            for (int i = 0; i < Math.Max(m_Numbers.Length, other.m_Numbers.Length); i++)
            {
                int order = (i < m_Numbers.Length ? m_Numbers[i] : -1).CompareTo(i < other.m_Numbers.Length ? other.m_Numbers[i] : -1);
                if (order != 0) return order;
            }
            return 0;
        }

        public int CompareTo(object value) { return CompareTo(value as LibElementVersion); }
        public bool Equals(LibElementVersion other) { return CompareTo(other) == 0; }
        public override bool Equals(object obj) { return Equals(obj as LibElementVersion); }
        public override int GetHashCode() { return m_Numbers.Aggregate(17, (hash, n) => hash * 31 + n); }
        public static bool operator ==(LibElementVersion a, LibElementVersion b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(LibElementVersion a, LibElementVersion b) { return !(a == b); }

        /// <summary>The display form, "V" and the numbers (empty for no version).</summary>
        public override string ToString() { return IsValid ? "V" + string.Join(".", m_Numbers) : string.Empty; }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
    using Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver;

    /// <summary>Criteria of an organisation block of the library, by its library number.</summary>
    public partial class LookupOrganizationBlock : LookupCriteria
    {
        public override IPlcLibElement Find(IPlcLibraryLookup lookup, LookupContext context) { return lookup.Find(this); }
    }
}
