// Missing own types of the PLC library contracts (Lang.PlcLibrary.DOLExternal / DOL): lookup options, criteria and context.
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
