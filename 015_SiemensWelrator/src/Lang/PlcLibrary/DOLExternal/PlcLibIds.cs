// Own types of the PLC library contracts (Lang.PlcLibrary.DOLExternal): the ids of libraries, element types and versions.
using System;

namespace Siemens.Welrator.Lang.PlcLibrary.DOLExternal
{
    /// <summary>Id of a library element type: a GUID.</summary>
    public partial class PlcLibElementTypeId : PlcLibGuidId<PlcLibElementTypeId>
    {
        /// <summary>
        /// Wraps Guid.Empty, so IsValid and IsNotNull are false for it.
        /// </summary>
        public static readonly PlcLibElementTypeId Empty = new PlcLibElementTypeId(Guid.Empty);
        public PlcLibElementTypeId(Guid guid) : base(guid) { }
        public PlcLibElementTypeId(string guid) : base(guid) { }
        /// <summary>
        /// Tests the GUID, not the reference: Empty answers false.
        /// </summary>
        public bool IsNotNull { get { return IsValid; } }
        /// <summary>
        /// A null id converts to Guid.Empty instead of throwing, so null and Empty yield the same
        /// Guid.
        /// </summary>
        public static implicit operator Guid(PlcLibElementTypeId id) { return id == null ? Guid.Empty : id.Guid; }
    }

    /// <summary>Id of one version of a library element: a GUID.</summary>
    public partial class PlcLibElementVersionId : PlcLibGuidId<PlcLibElementVersionId>
    {
        public static readonly PlcLibElementVersionId Empty = new PlcLibElementVersionId(Guid.Empty);
        public PlcLibElementVersionId(Guid guid) : base(guid) { }
        public PlcLibElementVersionId(string guid) : base(guid) { }
        /// <summary>
        /// Same as the string constructor: null or empty text gives an id equal to Empty.
        /// </summary>
        public static PlcLibElementVersionId Parse(string guid) { return new PlcLibElementVersionId(guid); }
        public static implicit operator Guid(PlcLibElementVersionId id) { return id == null ? Guid.Empty : id.Guid; }
    }

    /// <summary>Id of a library: a GUID.</summary>
    public partial class PlcLibraryId : PlcLibGuidId<PlcLibraryId>
    {
        public static readonly PlcLibraryId Empty = new PlcLibraryId(Guid.Empty);
        public PlcLibraryId(Guid guid) : base(guid) { }
        public PlcLibraryId(string guid) : base(guid) { }
        public static implicit operator Guid(PlcLibraryId id) { return id == null ? Guid.Empty : id.Guid; }
    }

    /// <summary>What the three ids share: the GUID, validity, equality and text.</summary>
    public abstract class PlcLibGuidId<TId> : IEquatable<TId> where TId : PlcLibGuidId<TId>
    {
        protected PlcLibGuidId(Guid guid) { Guid = guid; }
        /// <summary>
        /// Null or empty text becomes Guid.Empty; any other text must be in a format Guid accepts,
        /// or new Guid throws FormatException.
        /// </summary>
        protected PlcLibGuidId(string guid) : this(string.IsNullOrEmpty(guid) ? Guid.Empty : new Guid(guid)) { }
        public Guid Guid { get; private set; }
        public bool IsValid { get { return Guid != Guid.Empty; } }
        public bool Equals(TId other) { return !ReferenceEquals(other, null) && other.Guid == Guid; }
        /// <summary>
        /// Through obj as TId, an id of another class is null and so unequal, e.g. a PlcLibraryId
        /// against a PlcLibElementTypeId with the same GUID.
        /// </summary>
        public override bool Equals(object obj) { return Equals(obj as TId); }
        /// <summary>
        /// Hashes the GUID alone, in line with Equals.
        /// </summary>
        public override int GetHashCode() { return Guid.GetHashCode(); }
        public override string ToString() { return Guid.ToString(); }
        /// <summary>
        /// Two nulls are equal, null and an id are not, else the GUIDs decide. Empty is therefore
        /// not == null, and LookupCriteria.Find maps a null TypeId to Empty with ?? before the
        /// lookup.
        /// </summary>
        public static bool operator ==(PlcLibGuidId<TId> a, PlcLibGuidId<TId> b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : !ReferenceEquals(b, null) && a.Guid == b.Guid; }
        public static bool operator !=(PlcLibGuidId<TId> a, PlcLibGuidId<TId> b) { return !(a == b); }
    }
}
